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
		/// <summary>
		/// The RDL a TblDrivenReport builds for a two-column table grouped on one column, in the order the report viewer drives it.
		/// </summary>
		static XDocument BuildRdl(bool withChildren = false, TblLeafNode[] mainRecordGroupings = null, System.Func<DBI_Table, TypeInfo> quantityType = null) {
			if (Dalsavik.Libraries.Application.Instance == null)
				OrganizationWindowTests.NewOrganizationApplication();
			var table = new DBI_Database { Name = "Shop" }.Tables.Add("Item");
			foreach (var f in new[] { ("Code", (TypeInfo)new StringTypeInfo(1, 20, 0, false, true, true)), ("Quantity", quantityType?.Invoke(table) ?? new IntegralTypeInfo(true, 0, 1000)) }) {
				var c = table.Fields.Add(f.Item1);
				c.ReadType = c.WriteType = f.Item2;
			}
			var code = new DBI_Path(table.Columns["Code"]);
			var quantity = new DBI_Path(table.Columns["Quantity"]);
			TblLeafNode Column(string label, DBI_Path p) => TblColumnNode.New(GeneralKeyBuilder.T(label), p);
			var rtbl = !withChildren ? new RTblBase() : new RTblBase(RTblBase.SetPrimaryRecord(new DBI_PathToRow(table), Column("Code", code)),
				RTblBase.SetParentChildInformation(GeneralKeyBuilder.T("Stock"), RTblBase.ColumnsRowType.JoinWithChildren, quantity,
					new TblLayoutNodeArray(Column("Code", code), Column("Quantity on hand", quantity)), mainRecordGroupings, new[] { quantity }));
			var tbl = new Tbl(table, Tbl.TblIdentification.None, new Tbl.IAttr[] { rtbl }, new TblLayoutNodeArray(Column("Code", code), Column("Quantity", quantity)));
			var logic = ReportViewLogic.Create(null, null, tbl, new Settings.Container(null), null);
			var rdl = new RDL.Report();
			var source = new RDL.DataSource(new RDL.ConnectionProperties("TELVALIX", ""));
			rdl.DataSources.Add(source);
			rdl.DataSets.Add(new RDL.DataSet(new RDL.Query(source)));
			var report = withChildren ? new TblDrivenDynamicColumnsReport(rdl, logic) : (RDLReport)new TblDrivenReport(rdl, logic);
			report.CreateReportParameters();
			var byCode = new SortingGrouping(SqlExpression.CustomLeafNode(TabularReport.MakeSearchValueFromPath(code)), SortingGrouping.Orderings.Ascending, true, false, true);
			report.StartDataSchemaGeneration(new[] { SortingGrouping.OverallGrouping(), byCode });
			report.FinishDataSchemaGeneration();
			report.StartLayoutGeneration();
			report.FinishLayoutGeneration();
			using (var reader = new StreamReader(rdl.ValueAsStream(Encoding.UTF8)))
				return XDocument.Parse(reader.ReadToEnd());
		}

		[UIFact]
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

		/// <summary>
		/// A report with child records lays out each record under its header and the children in columns, sized by their labels,
		/// whose header and rows hide where there are no child records.
		/// </summary>
		[UIFact]
		public void ChildRecordsInColumns() {
			var all = BuildRdl(true).Descendants().ToList();
			XElement Child(XElement e, string name) => e.Elements().FirstOrDefault(c => c.Name.LocalName == name);
			var textboxes = all.Where(e => e.Name.LocalName == "Textbox").ToList();
			XElement Box(string value, string decoration = null) => textboxes.First(t => t.Descendants().Any(d => d.Name.LocalName == "Value" && d.Value == value)
				&& (decoration == null || t.Descendants().Any(d => d.Name.LocalName == "TextDecoration" && d.Value == decoration)));
			// The record header shows the record's code, centred.
			Assert.Contains(Box("=Fields!Item_Code.Value").Descendants(), d => d.Name.LocalName == "TextAlign" && d.Value == "Center");
			// The child columns are headed by their underlined labels and share the width as the labels' lengths do (4 to 16).
			Assert.Equal("1.5 in", Child(Box("Code", "Underline"), "Width").Value);
			Assert.Equal("6 in", Child(Box("Quantity on hand", "Underline"), "Width").Value);
			// The child header hides when the record has no children, each child row when it is not one; children sort by quantity.
			Assert.Contains(all, e => e.Name.LocalName == "Hidden" && e.Value == "=(Count(Fields!Item_Quantity.Value) = 0)");
			Assert.Contains(all, e => e.Name.LocalName == "Hidden" && e.Value == "=IsNothing(Fields!Item_Quantity.Value)");
			Assert.Contains(all, e => e.Name.LocalName == "SortExpression" && e.Value == "=Fields!Item_Quantity.Value");
		}

		/// <summary>
		/// A column whose type links to a duration field is formatted as that duration, here in whole days with the sign written out.
		/// </summary>
		[UIFact]
		public void LinkedDurationColumnIsFormattedAsTheDuration() {
			var doc = BuildRdl(quantityType: t => {
				var days = t.Fields.Add("Days");
				days.ReadType = days.WriteType = new IntervalTypeInfo(new System.TimeSpan(1, 0, 0, 0), null, null, true);
				return new LinkedTypeInfo(true, days);
			});
			Assert.Contains(doc.Descendants(), e => e.Name.LocalName == "Value" && e.Value.Contains("Fields!Item_Quantity.Value") && e.Value.Contains("\\-%d"));
		}

		/// <summary>
		/// An empty list of main record groupings groups as none does: the records still sort and group on the chosen Code.
		/// </summary>
		[UIFact]
		public void ChildRecordsWithNoMainRecordGroupingsKeepTheChosenGrouping() {
			var all = BuildRdl(true, new TblLeafNode[0]).Descendants().ToList();
			Assert.Contains(all, e => e.Name.LocalName == "SortExpression" && e.Value.Contains("=Fields!Item_Code.Value"));
		}
	}
}
