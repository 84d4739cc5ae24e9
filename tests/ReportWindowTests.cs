using System.IO;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.RDLReports;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Xunit;
using RTbl = Dalsavik.Libraries.Presentation.MSWindows.RTbl;

namespace Dalsavik.Tests {
	public class ReportWindowTests : IClassFixture<SqlServerStandInFixture> {
		// A two-column table and the report font variables the report window takes its default fonts from.
		const string Shop = @"<?xml version=""1.0"" encoding=""utf-8""?>
<database name=""Shop"" xmlns=""http://www.dalsavik.ca/XmlNamespaces/XAF"">
	<extension name=""VariableStorageType"">blob(minlength 0, maxlength 2147483647, null)</extension>
	<extension name=""VariableEncoderProvider"">Dalsavik.Libraries.XAF.Database.Service.MSSql.MSSqlServer, Dalsavik.Libraries.XAF.Database.Service.MSSql</extension>
	<variable name=""ReportFont"" type=""string(minlength 1, maxlength 1024, lines 1, nonnull)""/>
	<variable name=""ReportFontFixedWidth"" type=""string(minlength 1, maxlength 1024, lines 1, nonnull)""/>
	<variable name=""ReportFontSize"" type=""integer(signed 32, nonnull)""/>
	<variable name=""ReportFontSizeFixedWidth"" type=""integer(signed 32, nonnull)""/>
	<table name=""Item"">
		<field name=""Code"" type=""string(minlength 1, maxlength 20, lines 1, nonnull)""/>
		<field name=""Quantity"" type=""integer(signed 32, null)""/>
	</table>
</database>";
		class ShopSchema : DBI_Database {
			public readonly DBI_Table Item = new ItemTable();
			public ShopSchema() {
				Tables.Add(Item);
				string path = Path.GetTempFileName();
				try {
					File.WriteAllText(path, Shop);
					var loaded = new DBI_Database();
					loaded.LoadFromXml(new System.Uri(path).AbsoluteUri, new System.Xml.XmlUrlResolver());
					CompleteDBI(loaded, null);
				}
				finally {
					File.Delete(path);
				}
			}
		}
		class ItemTable : DBI_Table {
			public ItemTable() : base("Item", (schema, server) => { var t = new DBIDataTable(schema, server); schema.InitColumns(t); return t; }) {
			}
		}
		readonly SqlServerStandInFixture Fixture;
		public ReportWindowTests(SqlServerStandInFixture fixture) {
			Fixture = fixture;
		}
		/// <summary>
		/// A report window for a two-column table opens through ReportForm.NewReportForm as a browser or editor opens it: the report
		/// control its RTbl names, with the settings panel, the Close button and the caption the table gives.
		/// </summary>
		[UIFact]
		public void NewReportFormOpensTheReportControlOfTheTbl() {
			var previous = Dalsavik.Libraries.Application.Instance;
			// The report controls find the application's services through Application.Instance.
			var app = OrganizationWindowTests.NewOrganizationApplication();
			var ui = app.GetInterface<UIFactory>();
			var schema = new ShopSchema();
			var connection = new SqlClient.Connection("127.0.0.1," + Fixture.Port, "R" + System.Guid.NewGuid().ToString("N"), null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			var db = new XAFClient(new DBClient.Connection(connection, schema), connection.CreateServer().CreateDatabase(connection, schema));
			using (var ds = XAFDataSet.New(schema, db)) {
				db.EditVariable(ds, schema.Variables["ReportFont"], schema.Variables["ReportFontSize"], schema.Variables["ReportFontFixedWidth"], schema.Variables["ReportFontSizeFixedWidth"]);
				ds.DataVariables["ReportFont"].Value = ds.DataVariables["ReportFontFixedWidth"].Value = "Courier New";
				ds.DataVariables["ReportFontSize"].Value = ds.DataVariables["ReportFontSizeFixedWidth"].Value = 10;
				db.Update(ds);
			}
			TblLeafNode Column(string label, string name) => TblColumnNode.New(GeneralKeyBuilder.T(label), new DBI_Path(schema.Item.Columns[name]));
			var tbl = new Tbl(schema.Item, Tbl.TblIdentification.None, new Tbl.IAttr[] { new RTbl(typeof(TblDrivenReport), typeof(ReportViewControl)) },
				new TblLayoutNodeArray(Column("Code", "Code"), Column("Quantity", "Quantity")));
			try {
				using var form = ReportForm.NewReportForm(ui, db, tbl, null);
				var control = Assert.IsType<ReportViewControl>(form.FormContents);
				Assert.Equal(control.CaptionText.Translate(), ((System.Windows.Forms.Form)form.RawUIObject).Text);
			}
			finally {
				Dalsavik.Libraries.Application.SetApplicationObject(previous);
			}
		}
	}
}
