using System.Xml;
using Dalsavik.Libraries.RDL2010;
using Xunit;
using Rdl2005 = Dalsavik.Libraries.RDL;

namespace Dalsavik.Tests
{
	public class RdlTests
	{
		class Scope : IScope
		{
			public string Name => "Group1";
		}

		static XmlNamespaceManager Ns(XmlDocument d)
		{
			var ns = new XmlNamespaceManager(d.NameTable);
			ns.AddNamespace("r", Report.XmlNamespace);
			return ns;
		}

		[UIFact]
		public void ReportWritesItsDefinition()
		{
			var r = new Report();
			var show = new ReportParameter<bool>(r, "ShowCode");
			new ReportParameter<long>(r, "Unused");
			var t = new Textbox(Expression.Field<StringExpr>("Code"), Expression.Concat("Qty: ", Expression.Sum(Expression.Field<LongExpr>("Qty"))));
			t.Visibility.Hidden = !Expression.Parameter(show);
			r.AddSection().Body.AddReportItem(t);

			XmlDocument d = r.ValueAsXmlDocument;
			var ns = Ns(d);
			XmlNode box = d.SelectSingleNode("/r:Report/r:ReportSections/r:ReportSection/r:Body/r:ReportItems/r:Textbox", ns);
			Assert.NotNull(box);
			XmlNodeList values = box.SelectNodes("r:Paragraphs/r:Paragraph/r:TextRuns/r:TextRun/r:Value", ns);
			Assert.Equal("=Fields!Code.Value", values[0].InnerText);
			Assert.Equal("=(\"Qty: \" & Sum(Fields!Qty.Value))", values[1].InnerText);
			Assert.Equal("=(Not Parameters!ShowCode.Value)", box.SelectSingleNode("r:Visibility/r:Hidden", ns).InnerText);
			// Optional parts left unset are not written; only the parameter the report uses is declared.
			Assert.Null(box.SelectSingleNode("r:Style", ns));
			XmlNodeList parameters = d.SelectNodes("/r:Report/r:ReportParameters/r:ReportParameter", ns);
			Assert.Single(parameters);
			Assert.Equal("ShowCode", ((XmlElement)parameters[0]).GetAttribute("Name"));
			Assert.Equal("Boolean", parameters[0].SelectSingleNode("r:DataType", ns).InnerText);
		}

		[UIFact]
		public void StyledTextboxWithoutParagraphsIsWritten()
		{
			var r = new Report();
			var rule = new Textbox();
			rule.Style.TopBorder.Style = BorderStyle.Solid;
			r.AddSection().Body.AddReportItem(rule);

			XmlDocument d = r.ValueAsXmlDocument;
			Assert.NotNull(d.SelectSingleNode("//r:Textbox/r:Style/r:TopBorder", Ns(d)));
		}

		[UIFact]
		public void QueryParametersAreWritten()
		{
			var q = new Query { DataSourceName = "Main", CommandText = "select Code from Unit where Code = @Code" };
			q.QueryParameters.Add(new QueryParameter { Name = "@Code", Value = "A1" });
			var r = new Report();
			r.DataSets.Add(new DataSet(q));
			XmlDocument d = r.ValueAsXmlDocument;
			var p = (XmlElement)d.SelectSingleNode("//r:DataSet/r:Query/r:QueryParameters/r:QueryParameter", Ns(d));
			Assert.NotNull(p);
			Assert.Equal("@Code", p.GetAttribute("Name"));
			Assert.Equal("A1", p.SelectSingleNode("r:Value", Ns(d)).InnerText);
		}

		[UIFact]
		public void MatrixRowGroupingWritesDynamicRows()
		{
			var rows = new Rdl2005.RowGrouping();
			rows.DynamicRows.Visibility.Hidden = Expression.Field<BoolExpr>("Done");
			var matrix = new Rdl2005.Matrix();
			matrix.RowGroupings.Add(rows);
			var d = new XmlDocument();
			XmlNode body = d.AppendChild(d.CreateElement("Body", Rdl2005.Report.XmlNamespace));
			Rdl2005.Helpers.AddProperty(Rdl2005.Cardinality.Required, body, matrix);
			Assert.Equal("DynamicRows", d.GetElementsByTagName("RowGrouping")[0].FirstChild.Name);
		}

		[UIFact]
		public void AutoSizeRectangleKeepsFixedWidthsAndSharesTheRest()
		{
			var fixedBox = new Textbox(Expression.Field<StringExpr>("Code")) { Width = new Size(2, Size.Units.Inches) };
			var freeBox = new Textbox(Expression.Field<StringExpr>("Description"));
			var rectangle = new AutoSizeRectangle();
			rectangle.AddReportItem(fixedBox);
			rectangle.AddReportItem(freeBox);

			rectangle.SetWidth(new Size(6, Size.Units.Inches));
			Assert.Equal(2, fixedBox.Width.Value.Value);
			Assert.Equal(4, freeBox.Width.Value.Value);
			Assert.Equal(2, freeBox.Left.Value.Value);
		}

		[UIFact]
		public void ExpressionsWriteFunctionsAndOperators()
		{
			var category = Expression.Field<LongExpr>("Category");
			Assert.Equal("=IIf((CountRows() <= 1), \"one\", \"many\")", (Expression.CountRows() <= 1).Query<StringExpr>("one", "many").RDLText);
			Assert.Equal("=IIf(IsNothing(Fields!Category.Value), Nothing, IIf(Fields!Category.Value = 1, \"Item\", IIf(Fields!Category.Value = 2, \"Labor\", \"\")))",
				Expression.Switch<StringExpr>(category, "", Expression.Pair(1L, "Item"), Expression.Pair(2L, "Labor")).RDLText);
			Assert.Equal("=Count(Fields!Category.Value, \"Group1\")", Expression.Func(Expression.Function.Count, category, new Scope()).RDLText);
			Assert.Equal("=(Fields!Category.Value \\ 3)", category.IntegerDivide(3).RDLText);
			Assert.Equal("=Format(Fields!Category.Value, \"0.##\")", category.Format("0.##").RDLText);
		}

		[UIFact]
		public void ConstantsFoldAndEscape()
		{
			var flag = Expression.Field<BoolExpr>("Flag");
			Assert.True((new BoolExpr(true) | flag).IsConstantTrue);
			Assert.Same(flag, (new BoolExpr(true) & flag));
			Assert.Equal("=(Fields!Flag.Value AndAlso Fields!Flag.Value)", (flag & flag).RDLText);
			Assert.Equal("yes", new BoolExpr(false).Query<StringExpr>("no", "yes").RDLText);
			Assert.Equal("7", (new LongExpr(3) + 4L).RDLText);
			// Text that starts with '=' would read as an expression; a quote inside a string literal is doubled.
			Assert.Equal("=\"=x\"", new StringExpr("=x").RDLText);
			Assert.Equal("=(\"a\"\"b\" & Fields!Flag.Value)", Expression.Concat("a\"b", flag).RDLText);
			// A number in a Variant property is written as an expression so it stays a number.
			Assert.Equal("=5", Expression.Constant(5).RDLVariantText);
			Assert.Equal("true", new BoolExpr(true).RDLText);
		}
	}
}
