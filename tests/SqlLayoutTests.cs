using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml;
using Dalsavik.Libraries.Sql;
using Xunit;
using Layout = Dalsavik.Libraries.XAF.Database.Layout;

namespace Dalsavik.Tests
{
	public class SqlLayoutTests
	{
		const string Sample = @"<?xml version=""1.0"" encoding=""utf-8""?>
<database name=""Sample"" xmlns=""http://www.dalsavik.ca/XmlNamespaces/XAF"">
	<type name=""Code"" type=""string(minlength 1, maxlength 50, lines 1, trim both, nonnull)""/>
	<variable name=""DBVersion"" type=""string(maxlength 20)""/>
	<table name=""Location"" xid=""Code"">
		<doc>A place.</doc>
		<field name=""Code"" type=""Code"" unique=""true""/>
	</table>
	<table name=""Unit"" defaults=""true"">
		<field name=""Code"" type=""Code""/>
		<field name=""LocationID"" type=""link(nonnull)"" link=""Location"" cascade=""true""/>
		<field name=""Siblings"" read=""integer(min 0, max 2147483647)"">
			<result hosting=""server"">(SELECT COUNT(*) FROM unit AS u WHERE u.locationid = unit.locationid) - 1</result>
		</field>
	</table>
	<table name=""UnitView"">
		<field name=""Code"" type=""Code""/>
		<extension name=""query"">SELECT U.Code FROM Unit AS U</extension>
	</table>
	<complete/>
</database>";

		/// <summary>
		/// A layout whose tables keep their &lt;extension name="query"&gt;, as the DBI tables that make views do.
		/// </summary>
		class ViewLayout : Layout.Database
		{
			public override Layout.Table CreateTable(string name)
			{
				return new View(name);
			}
		}
		class View : Layout.Table
		{
			public string Query;
			public View(string name) : base(name) { }
			protected override void FromXmlExtension(string name, string content)
			{
				if (name == "query")
					Query = content;
				else
					base.FromXmlExtension(name, content);
			}
		}

		static ViewLayout Load(string xafdb)
		{
			string path = Path.GetTempFileName();
			try {
				File.WriteAllText(path, xafdb);
				var db = new ViewLayout();
				db.LoadFromXml(new Uri(path).AbsoluteUri, new XmlUrlResolver());
				return db;
			}
			finally {
				File.Delete(path);
			}
		}

		[UIFact]
		public void LoadsTablesColumnsLinksAndView()
		{
			var db = Load(Sample);
			Assert.Equal("Sample", db.Name);
			Assert.Equal(new[] { "Location", "Unit", "UnitView" }, new[] { db.Tables[0].Name, db.Tables[1].Name, db.Tables[2].Name });
			Layout.Table unit = db.Tables["unit"];
			Assert.Equal(new[] { "Code", "LocationID", "Siblings", "Id" }, Array.ConvertAll(unit.Fields.ToArray(), f => ((Layout.Field)f).Name));
			Assert.False(unit.Fields["Code"].EffectiveType.AllowNull);
			Layout.ForeignConstraint link = unit.Fields["LocationID"].FConstrainedBy;
			Assert.Same(db.Tables["Location"], link.Target.Container.Owner);
			Assert.Equal(Dalsavik.Libraries.Xml.BoolOption.True, link.Cascade);
			Assert.True(db.Tables["Location"].Fields["Code"].UConstrainedBy.Unique);
			Assert.Equal("A place.", db.Tables["Location"].Doc);
			Assert.Equal("SELECT U.Code FROM Unit AS U", ((View)db.Tables["UnitView"]).Query);
			Assert.Null(((View)unit).Query);
			Assert.NotNull(db.Variables["DBVersion"]);
		}

		[UIFact]
		public void LinkOverSeveralFieldsPairsEachFieldWithItsTarget()
		{
			var db = Load(@"<?xml version=""1.0"" encoding=""utf-8""?>
<database name=""Parts"" xmlns=""http://www.dalsavik.ca/XmlNamespaces/XAF"">
	<table name=""Part"">
		<field name=""X"" type=""integer(min 0, max 9)""/>
		<field name=""Y"" type=""integer(min 0, max 9)""/>
		<field name=""Z"" type=""integer(min 0, max 9)""/>
	</table>
	<table name=""Use"">
		<field name=""A"" type=""link(nonnull, field Part.Y)""/>
		<field name=""B"" type=""link(nonnull, field Part.Z)""/>
		<field name=""C"" type=""link(nonnull, field Part.X)""/>
		<link link=""Part""><field name=""A"" link=""Y""/><field name=""B"" link=""Z""/><field name=""C"" link=""X""/></link>
	</table>
	<complete/>
</database>");
			Layout.Table use = db.Tables["Use"];
			foreach (var pair in new[] { "A=Y", "B=Z", "C=X" }) {
				Layout.Field f = use.Fields[pair.Substring(0, 1)];
				Assert.Equal(pair, f.Name + "=" + f.FConstrainedBy.Target.ConstrainedFields[f.FConstrainedByIndex].Name);
			}
		}

		[UIFact]
		public void ComputedColumnParsesAgainstItsTable()
		{
			var siblings = Load(Sample).Tables["Unit"].Fields["Siblings"];
			var minus = Assert.IsType<OperationScalarNode>(siblings.Value.ParsedContents);
			Assert.Equal("-", minus.CalleeDef.Name);
			var count = Assert.IsType<SubqueryResultScalarNode>(minus.Args[0]);
			var query = Assert.IsType<QuerySpecificationNode>(count.Data);
			var from = Assert.IsType<TableReferenceNode>(query.FromClause.TableSource[0]);
			Assert.Equal("u", from.ExposedName);
			Assert.Same(siblings.Container.Owner, ((Layout.ParseTreeGenerator.TableAdaptor)((ExplicitTableNode)from.Source).TableObject).Ref);
			var where = Assert.IsType<OperationScalarNode>(query.Where);
			Assert.Equal("=", where.CalleeDef.Name);
			Assert.Equal("count", Assert.IsType<OperationScalarNode>(query.SelectList[0].Value).CalleeDef.Name);
			Assert.Equal(1u, Assert.IsType<ConstantScalarNode>(minus.Args[1]).Value);
		}

		static string Dump(ScalarNode n)
		{
			switch (n) {
			case OperationScalarNode o:
				return o.CalleeDef.Name + "(" + string.Join(",", Array.ConvertAll(o.Args, Dump)) + ")";
			case ColumnReferenceScalarNode c:
				return c.Reference.Name;
			case SubqueryResultScalarNode q:
				var qs = (QuerySpecificationNode)q.Data;
				return "select " + string.Join(",", Array.ConvertAll(qs.SelectList, c => Dump(c.Value))) + " from " + qs.FromClause.TableSource.Length
					+ (qs.Where == null ? "" : " where " + Dump(qs.Where)) + (qs.TopCount == uint.MaxValue ? "" : " top " + qs.TopCount);
			default:
				return Convert.ToString(((ConstantScalarNode)n).Value);
			}
		}

		[Theory]
		[InlineData("unit.code = 'a' OR unit.code <> 'b' AND NOT unit.siblings >= 1", "or(=(code,a),and(<>(code,b),not(>=(siblings,1))))")]
		[InlineData("-unit.siblings * (2 + 1) % 3 - 4", "-(%(*(-(siblings),+(2,1)),3),4)")]
		[InlineData("CASE unit.siblings WHEN 0 THEN 'alone' WHEN 1 THEN 'pair' END", "case(alone,0,pair,1,,siblings)")]
		[InlineData("(SELECT TOP 1 l.code FROM location AS l JOIN unit AS u ON u.locationid = l.id WHERE u.code = unit.code ORDER BY 1 DESC)",
			"select code from 1 where =(code,code) top 1")]
		[InlineData("(SELECT SUM(u.siblings) FROM (SELECT * FROM unit) AS u, location WHERE location.id = u.locationid)",
			"select sum(siblings) from 2 where =(id,locationid)")]
		public void ExpressionsParseWithSqlGroupingAndScopes(string sql, string tree)
		{
			var unit = Load(Sample).Tables["Unit"];
			Assert.Equal(tree, Dump(new Layout.Calculation(unit.Fields["Code"], sql).ParsedContents));
		}

		/// <summary>A type with parameters written with a space before its parenthesis, as people write it.</summary>
		[UIFact]
		public void ACastTypeMayHaveASpaceBeforeItsParameters()
		{
			var unit = Load(Sample).Tables["Unit"];
			var cast = Assert.IsType<CastScalarNode>(new Layout.Calculation(unit.Fields["Code"], "CAST(unit.siblings AS integer (min 0, max 9))").ParsedContents);
			Assert.Equal(9L, Convert.ToInt64(((Dalsavik.Libraries.TypeInfo.IntegralTypeInfo)cast.CastResultType).NativeMaxLimit(typeof(long))));
		}

		/// <summary>A &lt;Replace&gt; whose pattern can match the empty string replaces as Regex.Replace does, rather than rendering for ever.</summary>
		[UIFact]
		public void ReplaceWithAnEmptyMatchRendersLikeRegexReplace()
		{
			var db = Load(Sample);
			string path = Path.GetTempFileName();
			try {
				File.WriteAllText(path, @"<DataSet xmlns=""http://www.dalsavik.ca/TextTemplate.xsd""><DataSetName><Replace Pattern=""x*"">-</Replace></DataSetName>|<DataSetName><Replace Pattern=""^""/></DataSetName></DataSet>");
				var render = Task.Run(() => db.RenderText(new Uri(path).AbsoluteUri, new XmlUrlResolver(), null, null));
				Assert.True(render.Wait(TimeSpan.FromSeconds(10)), "rendering did not finish");
				Assert.Equal("-S-a-m-p-l-e-|Sample", render.Result);
			}
			finally {
				File.Delete(path);
			}
		}

		[UIFact]
		public void RejectsUndeclaredAttributesAndBadExpressions()
		{
			var e = Assert.ThrowsAny<Exception>(() => Load(Sample.Replace("cascade=\"true\"", "cascade=\"yes\"")));
			Assert.Contains("cascade", e.ToString());
			Assert.ThrowsAny<Exception>(() => Load(Sample.Replace("<doc>", "<doc colour=\"red\">")));
			e = Assert.ThrowsAny<Exception>(() => Load(Sample.Replace(") - 1</result>", ") -\n\t\t</result>")));
			Assert.Contains("Line 2, character 2: Syntax error", e.ToString());
		}
	}
}
