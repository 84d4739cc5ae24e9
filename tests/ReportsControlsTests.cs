using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.TelvaLix.Controls.Reports;
using Dalsavik.TelvaLix.Database;
using Xunit;
using RDL = Dalsavik.Libraries.RDL2010;

namespace Dalsavik.Tests {
	public class ReportsControlsTests {
		/// <summary>
		/// The request count chart with its bars grouped by subject, as TIReports' request charts make it, driven in the order the report viewer drives it.
		/// </summary>
		[UIFact]
		public void RequestCountChartGroupedBySubject() {
			if (Dalsavik.Libraries.Application.Instance == null)
				OrganizationWindowTests.NewOrganizationApplication();
			var subject = dsMB.Path.T.Request.F.Subject;
			var tbl = new Tbl(dsMB.Schema.T.Request, Tbl.TblIdentification.None, new Tbl.IAttr[] { new RTblBase() }, new TblLayoutNodeArray(TblColumnNode.New(dsMB.Path.T.Request.F.Number)));
			var logic = ReportViewLogic.Create(null, null, tbl, new Settings.Container(null), null);
			var rdl = new RDL.Report();
			var source = new RDL.DataSource(new RDL.ConnectionProperties("TELVALIX", ""));
			rdl.DataSources.Add(source);
			rdl.DataSets.Add(new RDL.DataSet(new RDL.Query(source)));
			var report = new RequestChartCountBase(rdl, logic, subject);
			report.CreateReportParameters();
			report.StartDataSchemaGeneration(new[] { SortingGrouping.OverallGrouping(true, true) });
			report.FinishDataSchemaGeneration();
			report.StartLayoutGeneration();
			report.FinishLayoutGeneration();
			XDocument doc;
			using (var reader = new StreamReader(rdl.ValueAsStream(Encoding.UTF8)))
				doc = XDocument.Parse(reader.ReadToEnd());
			var chart = doc.Descendants().Single(e => e.Name.LocalName == "Chart");
			string Values(string under) => string.Join("|", chart.Descendants().Where(e => e.Name.LocalName == under).SelectMany(e => e.Descendants()).Where(e => e.Name.LocalName == "Value" || e.Name.LocalName == "Y").Select(e => e.Value));
			// Each bar counts requests (by their id), stacked by the number of linked work orders, one bar per subject.
			Assert.Equal("=Count(Fields!Request_Id.Value)", Values("ChartDataPointValues"));
			Assert.Contains("=Fields!Request_Id__RequestExtras_RequestID_CountOfLinkedWorkOrders.Value", Values("ChartSeriesHierarchy"));
			Assert.Contains("=Fields!Request_Subject.Value", Values("ChartCategoryHierarchy"));
			Assert.Contains("Number of Request grouped by Subject", chart.Descendants().First(e => e.Name.LocalName == "ChartTitle").Value);
		}
		/// <summary>
		/// The main window's work order resource report, its RDL built as the report viewer builds it (the Tbl's RTbl, then 013):
		/// each row is an accounting transaction classified by the actual variant it links, with its date and quantities.
		/// </summary>
		[UIFact]
		public void WorkOrderResourceReportRdl() {
			if (Dalsavik.Libraries.Application.Instance == null)
				OrganizationWindowTests.NewOrganizationApplication();
			var tbl = Dalsavik.TelvaLix.Controls.TIReports.WorkOrderResourceActualTable();
			var logic = ReportViewLogic.Create(null, null, tbl, new Settings.Container(null), null);
			var rdl = new RDL.Report();
			var source = new RDL.DataSource(new RDL.ConnectionProperties("TELVALIX", ""));
			rdl.DataSources.Add(source);
			rdl.DataSets.Add(new RDL.DataSet(new RDL.Query(source)));
			var report = ((Dalsavik.Libraries.Presentation.MSWindows.RTbl)logic.RTbl).BuildReportObject(rdl, logic);
			logic.CreateReportParameters();
			report.CreateReportParameters();
			report.StartDataSchemaGeneration(new[] { SortingGrouping.OverallGrouping(true, true) });
			report.FinishDataSchemaGeneration();
			report.StartLayoutGeneration();
			report.FinishLayoutGeneration();
			XDocument doc;
			using (var reader = new StreamReader(rdl.ValueAsStream(Encoding.UTF8)))
				doc = XDocument.Parse(reader.ReadToEnd());
			var values = doc.Descendants().Where(e => e.Name.LocalName == "Value").Select(e => e.Value).ToList();
			// Each row is one accounting transaction: its resource kind (classified on the server), its effective date, and the
			// actual and demanded quantities (time for labor, a count otherwise) as one column each.
			Assert.Equal("=Fields!C1.Value", values[values.IndexOf("Resource Type") + 1]);
			Assert.Contains("=Fields!AccountingTransaction_EffectiveDate.Value", values);
			Assert.Contains("Actual Quantity", values);
			Assert.Contains("Demanded Quantity", values);
		}
	}
}
