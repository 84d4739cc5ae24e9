using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Xunit;
using RDL = Dalsavik.Libraries.RDL2010;

namespace Dalsavik.Tests {
	public class RdlReportsTests {
		class TestApplication : Dalsavik.Libraries.Application {
			protected override void CreateUIFactory() { }
		}
		/// <summary>
		/// The RDL a TblDrivenReport builds for a two-column table grouped on one column, in the order the report viewer drives it.
		/// </summary>
		static XDocument BuildRdl() {
			if (Dalsavik.Libraries.Application.Instance == null)
				new TestApplication();
			var table = new DBI_Database { Name = "Shop" }.Tables.Add("Item");
			foreach (var f in new[] { ("Code", (TypeInfo)new StringTypeInfo(1, 20, 0, false, true, true)), ("Quantity", new IntegralTypeInfo(true, 0, 1000)) }) {
				var c = table.Fields.Add(f.Item1);
				c.ReadType = c.WriteType = f.Item2;
			}
			var code = new DBI_Path(table.Columns["Code"]);
			var tbl = new Tbl(table, Tbl.TblIdentification.None, new Tbl.IAttr[] { new RTblBase() },
				new TblLayoutNodeArray(TblColumnNode.New(GeneralKeyBuilder.T("Code"), code), TblColumnNode.New(GeneralKeyBuilder.T("Quantity"), new DBI_Path(table.Columns["Quantity"]))));
			var logic = ReportViewLogic.Create(null, null, tbl, new Settings.Container(null), null);
			var rdl = new RDL.Report();
			var source = new RDL.DataSource(new RDL.ConnectionProperties("TELVALIX", ""));
			rdl.DataSources.Add(source);
			rdl.DataSets.Add(new RDL.DataSet(new RDL.Query(source)));
			var report = new TblDrivenReport(rdl, logic);
			report.CreateReportParameters();
			var byCode = new SortingGrouping(SqlExpression.CustomLeafNode(TabularReport.MakeSearchValueFromPath(code)), SortingGrouping.Orderings.Ascending, true, false, true);
			report.StartDataSchemaGeneration(new[] { SortingGrouping.OverallGrouping(), byCode });
			report.FinishDataSchemaGeneration();
			report.StartLayoutGeneration();
			report.FinishLayoutGeneration();
			using (var reader = new StreamReader(rdl.ValueAsStream(Encoding.UTF8)))
				return XDocument.Parse(reader.ReadToEnd());
		}

		[Fact]
		public void TabularReportOverTwoColumns() {
			var doc = BuildRdl();
			var all = doc.Descendants().ToList();
			string Text(XElement e) => string.Concat(e.Descendants().Where(d => d.Name.LocalName == "Value").Select(d => d.Value));
			// Both columns are query columns, shown as label/value rows.
			var body = all.Where(e => e.Name.LocalName == "Tablix").Select(Text).First();
			Assert.Contains("=Fields!Item_Code.Value", body);
			Assert.Contains("=Fields!Item_Quantity.Value", body);
			Assert.Contains("Quantity", body);
			// The records are grouped on Code, and sorted by it.
			var groups = all.Where(e => e.Name.LocalName == "Group" && e.Elements().Any(g => g.Name.LocalName == "GroupExpressions")).ToList();
			Assert.Contains(groups, g => g.Value.Contains("=Fields!Item_Code.Value"));
			Assert.Contains(all, e => e.Name.LocalName == "SortExpression" && e.Value.Contains("=Fields!Item_Code.Value"));
			// The page header carries the title in bold above a rule, on every page.
			var header = all.Single(e => e.Name.LocalName == "PageHeader");
			Assert.Equal("true", header.Elements().Single(e => e.Name.LocalName == "PrintOnFirstPage").Value);
			Assert.Contains(header.Descendants(), e => e.Name.LocalName == "FontWeight" && e.Value == "Bold");
			Assert.Contains(header.Descendants(), e => e.Name.LocalName == "BottomBorder");
		}
	}
}
