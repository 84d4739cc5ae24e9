using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.ValueTypes;
using Dalsavik.Libraries.XAF.Database.Service.MSSql;
using Xunit;
using Layout = Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Tests {
	public class MSSqlSchemaTests {
		/// <summary>
		/// A session that records each batch instead of sending it to a server.
		/// </summary>
		class RecordingSession : MSSqlSession {
			public readonly List<string> Sent = new List<string>();
			public override Version EffectiveDBServerVersion { get; set; } = new Version(10, 50);
			public override void Execute() {
				Sent.Add(Buffer.ToString());
				Buffer.Length = 0;
			}
			protected override Guid GetGuidId() => new Guid("00000000-0000-0000-0000-000000000001");
			public void Create(Layout.Database root) => CreateDatabaseStructure(root);
		}
		/// <summary>
		/// Load the .xafdb text and complete it with the standard services, as a client does before creating the database.
		/// </summary>
		static DBI_Database Load(string xafdb) {
			var doc = new XmlDocument();
			doc.LoadXml(xafdb);
			var xaf = new DBI_Database();
			xaf.FromXml(doc.DocumentElement, null);
			var db = new DBI_Database();
			db.CompleteDBIForSchemaOperationsLatest(xaf);
			db.FinalizeLayoutChanges();
			return db;
		}

		/// <summary>
		/// A loaded .xafdb, completed by the standard services (ids, default tables, variables table), becomes the T-SQL that creates it:
		/// its tables with their unique keys, default records, variables with their accessors, then the foreign keys.
		/// </summary>
		[UIFact]
		public void LoadedSchemaBecomesCreationStatements() {
			var root = Load(@"<database>
				<extension name=""VariableStorageType"">blob(maxlength 2147483647)</extension>
				<extension name=""VariableEncoderProvider"">Dalsavik.Libraries.XAF.Database.Service.MSSql.MSSqlServer, Dalsavik.Libraries.XAF.Database.Service.MSSql</extension>
				<table name=""Location""><field name=""Code"" type=""string(nonnull, minlength 1, maxlength 50)"" unique=""true""/></table>
				<table name=""Unit"" defaults=""true""><field name=""Code"" type=""string(nonnull, minlength 1, maxlength 50)""/><field name=""Location"" type=""link(null, table Location)"" link=""Location""/><field name=""Hidden"" type=""bool(nonnull)""/></table>
				<variable name=""OrganizationName"" type=""string(minlength 1, maxlength 50)""/>
				</database>");
			var s = new RecordingSession();
			s.Create(root);
			// After the interval types and the builtin functions; whitespace is compared as single spaces.
			var sql = s.Sent.Skip(2 + MSSqlSession.BuiltinDatabaseFunctions.Cast<string>().Count()).Select(t => Regex.Replace(t, @"\s+", " ").Trim());
			Assert.Equal(new[] {
				"CREATE TABLE dbo.\"Location\" ( \"Code\" NVARCHAR (50) NOT NULL, \"Id\" UNIQUEIDENTIFIER NOT NULL);",
				"ALTER TABLE dbo.\"Location\" ADD PRIMARY KEY ( \"Id\");",
				"ALTER TABLE dbo.\"Location\" ADD UNIQUE ( \"Code\");",
				"CREATE TABLE dbo.\"Unit\" ( \"Code\" NVARCHAR (50) NOT NULL, \"Location\" UNIQUEIDENTIFIER NULL, \"Hidden\" BIT NOT NULL, \"Id\" UNIQUEIDENTIFIER NOT NULL);",
				"ALTER TABLE dbo.\"Unit\" ADD PRIMARY KEY ( \"Id\");",
				"CREATE TABLE dbo.\"_DUnit\" ( \"Code\" NVARCHAR (50) NULL, \"Location\" UNIQUEIDENTIFIER NULL, \"Hidden\" BIT NULL, \"Id\" UNIQUEIDENTIFIER NOT NULL);",
				"ALTER TABLE dbo.\"_DUnit\" ADD PRIMARY KEY ( \"Id\");",
				"CREATE TABLE dbo.\"__Variables\" ( \"Name\" NVARCHAR (128) NOT NULL, \"Value\" VARBINARY(MAX) NULL);",
				"ALTER TABLE dbo.\"__Variables\" ADD PRIMARY KEY ( \"Name\");",
				"INSERT INTO dbo.\"_DUnit\" (\"Id\") VALUES('00000000-0000-0000-0000-000000000001');",
				"INSERT INTO \"__Variables\" VALUES ('OrganizationName', NULL);",
				"CREATE function dbo._vgetOrganizationName() RETURNS NVARCHAR (50) AS BEGIN DECLARE @retValue NVARCHAR (50) SELECT @retValue = CONVERT(NVARCHAR (50), VALUE) from \"__Variables\" where NAME = 'OrganizationName' return @retValue END",
				"CREATE procedure dbo._vsetOrganizationName(@v NVARCHAR (50)) AS BEGIN UPDATE \"__Variables\" SET VALUE = CONVERT(VARBINARY(MAX), @v) where NAME = 'OrganizationName' END",
				"create procedure dbo._vupdateOrganizationName(@oldV NVARCHAR (50), @v NVARCHAR (50)) AS BEGIN UPDATE \"__Variables\" SET VALUE = CONVERT(VARBINARY(MAX), @v) where NAME = 'OrganizationName' and CONVERT(NVARCHAR (50), VALUE) = @oldV END",
				"ALTER TABLE dbo.\"Unit\" ADD FOREIGN KEY ( \"Location\" ) REFERENCES dbo.\"Location\" ON UPDATE NO ACTION ON DELETE NO ACTION",
				"ALTER TABLE dbo.\"_DUnit\" ADD FOREIGN KEY ( \"Location\" ) REFERENCES dbo.\"Location\" ON UPDATE NO ACTION ON DELETE NO ACTION",
			}, sql);
		}

		/// <summary>
		/// A set, stored as a VARBINARY(MAX) column or variable, reads back as it was written, whether a Set&lt;object&gt; or the Set&lt;string&gt;
		/// a set-of-strings variable is given; stored bytes naming a type that no TypeInfo holds natively (here a Version) are refused on reading.
		/// </summary>
		[UIFact]
		public void StoredSetReadsBackOnlyItsElementTypes() {
			var encoder = MSSqlServer.GetValueEncoder(new SetTypeInfo(true, ObjectTypeInfo.Universe));
			var values = new Set<object> { "Bold", 3, 4L, new Guid("00000000-0000-0000-0000-000000000002"), new DateTime(2024, 5, 1), new MonthSpan(3) };
			Assert.True(values.SetEquals((Set<object>)encoder.UnEncode(encoder.Encode(values))));
			var names = new Set<string> { "Bold", "Italic" };
			Assert.True(names.SetEquals((Set<string>)encoder.UnEncode(encoder.Encode(names))));
			var stored = encoder.Encode(new Set<object> { new Version(1, 2) });
			Assert.Throws<Dalsavik.Libraries.GeneralException>(() => encoder.UnEncode(stored));
		}
	}
}
