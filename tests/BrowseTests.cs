using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Xunit;
using Application = Dalsavik.Libraries.Application;

namespace Dalsavik.Tests {
	/// <summary>
	/// 012's browser (BrowseControl) over a Tbl for a small table on the SQL Server stand-in, in a window of the WinForms UI factory.
	/// </summary>
	public class BrowseTests : IClassFixture<SqlServerStandInFixture> {
		/// <summary>
		/// The browser as NewBrowser builds it, recording the columns its logic asks it to list.
		/// </summary>
		class RecordingBrowser : BrowseControl, IBrowseUI {
			public readonly List<string> Columns = new List<string>();
			public RecordingBrowser(UIFactory ui, Tbl tbl, XAFClient db)
				: base(ui, tbl, null, db, false, new MultipleSelectionListListCreationHandler(new Libraries.TypeInfo.SetTypeInfo(false, tbl.Schema.InternalIdColumn.EffectiveType, 1, null)),
					(owner, creationHandler) => new BrowseListHandler(owner, creationHandler), OverallLayouts.PanelBelowListWithPermanentCommandButtons, null, false, true, false, true) {
			}
			public new IListSortColumn AddListColumn(Key label, Fmt fmt, Source colSource, Source colHiddenSource, BTbl.ListColumnArg.Contexts contexts, DBI_Path boundPath, int viewIndex) {
				Columns.Add(label.IdentifyingName);
				return base.AddListColumn(label, fmt, colSource, colHiddenSource, contexts, boundPath, viewIndex);
			}
			public Libraries.Collections.Set<object> ListedIds => cq.ListCreationHandler.ListControl.Contents;
		}
		const string Shop = @"<?xml version=""1.0"" encoding=""utf-8""?>
<database name=""Shop"" xmlns=""http://www.dalsavik.ca/XmlNamespaces/XAF"">
	<table name=""Unit"">
		<field name=""Code"" type=""string(minlength 1, maxlength 50, lines 1, nonnull)"" unique=""true""/>
		<field name=""Quantity"" type=""integer(signed 32, null)""/>
	</table>
	<table name=""Item"">
		<field name=""Code"" type=""string(minlength 1, maxlength 50, lines 1, nonnull)""/>
		<field name=""UnitID"" type=""link(nonnull)"" link=""Unit""/>
	</table>
</database>";
		class ShopSchema : DBI_Database {
			public readonly DBI_Table Unit = new UnitTable("Unit"), Item = new UnitTable("Item");
			public ShopSchema() {
				Tables.Add(Unit);
				Tables.Add(Item);
				string path = System.IO.Path.GetTempFileName();
				try {
					System.IO.File.WriteAllText(path, Shop);
					var loaded = new DBI_Database();
					loaded.LoadFromXml(new System.Uri(path).AbsoluteUri, new System.Xml.XmlUrlResolver());
					CompleteDBI(loaded, null);
				}
				finally {
					System.IO.File.Delete(path);
				}
			}
		}
		class UnitTable : DBI_Table {
			public UnitTable(string name) : base(name, (schema, server) => { var t = new DBIDataTable(schema, server); schema.InitColumns(t); return t; }) {
			}
		}
		class UnitIdentification : Tbl.TblIdentification {
			public UnitIdentification(string name = "Unit") : base(name) {
			}
		}
		readonly SqlServerStandInFixture Fixture;
		public BrowseTests(SqlServerStandInFixture fixture) {
			Fixture = fixture;
		}

		/// <summary>
		/// The browser lists the BTbl's columns in order and, once its window has been idle, shows exactly the records its BTbl filter keeps.
		/// </summary>
		static Application NewApplication() => OrganizationWindowTests.NewOrganizationApplication();
		[UIFact]
		public void TblDrivenBrowserListsColumnsAndFilteredRecords() {
			var app = NewApplication();
			UIFactory ui = app.GetInterface<UIFactory>();
			var schema = new ShopSchema();
			var connection = new SqlClient.Connection("127.0.0.1," + Fixture.Port, "B" + System.Guid.NewGuid().ToString("N"), null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			var db = new XAFClient(new DBClient.Connection(connection, schema), connection.CreateServer().CreateDatabase(connection, schema));
			var ids = new Dictionary<string, object>();
			using (var ds = XAFDataSet.New(schema, db)) {
				foreach (var (c, q) in new[] { ("A", 5), ("B", 7), ("C", 5) }) {
					var row = db.AddNewRowAndBases(ds, schema.Unit);
					schema.Unit.Columns["Code"][row] = c;
					schema.Unit.Columns["Quantity"][row] = q;
					ids[c] = schema.Unit.InternalIdColumn[row];
				}
				db.Update(ds);
			}
			DBI_Path code = new DBI_Path(schema.Unit.Columns["Code"]), quantity = new DBI_Path(schema.Unit.Columns["Quantity"]);
			var tbl = new Tbl(schema.Unit, new UnitIdentification(), new Tbl.IAttr[] { new BTbl(BTbl.ListColumn(code), BTbl.ListColumn(quantity), BTbl.EqFilter(quantity, 5L)) },
				new TblLayoutNodeArray(TblColumnNode.New(code, DCol.Normal), TblColumnNode.New(quantity, DCol.Normal)), new TblActionNode[0]);
			var browser = new RecordingBrowser(ui, tbl, db);
			var form = new DataForm(ui, browser);
			browser.ForceCompleteSetup();
			form.ShowForm();
			try {
				app.GetInterface<IIdleCallback>().ProcessCallbacks();
				Assert.Equal(new[] { "Code", "Quantity" }, browser.Columns);
				Assert.Equal(new[] { ids["A"], ids["C"] }.OrderBy(i => i.ToString()), browser.ListedIds.OrderBy(i => i.ToString()));
			}
			finally {
				OrganizationWindowTests.CloseWindows(app);
			}
		}

		/// <summary>
		/// The search control reads a condition back into its rows (field picked from the tree, relation, parameter), gives it
		/// back unchanged and describes it with the parameter.
		/// </summary>
		[UIFact]
		public void SearchControlReadsBackItsCondition() {
			var app = NewApplication();
			var code = new SearchValue(GeneralKeyBuilder.T("Code"), null, new Libraries.TypeInfo.StringTypeInfo(1, 50, 0, false, false, false));
			var control = new SearchExpressionControl(app.GetInterface<UIFactory>(), null, new SearchValueProvider(new[] { code }), SearchExpressionControl.Context.Server);
			var condition = SqlExpression.CustomLeafNode(code).Like(SqlExpression.Constant("%B%")).And(SqlExpression.Constant(true));
			control.Value = condition;
			Assert.Null(control.ValueStatus);
			Assert.Empty(SqlExpression.CompareExpressions(condition, (SqlExpression)control.Value));
			Assert.Contains("%B%", control.SearchExpressionLongDescription);
		}

		/// <summary>
		/// The main window's explorer (in a DataForm, as it needs) shows the browser of a browse menu item when that item's command runs.
		/// </summary>
		[UIFact]
		public void ExplorerShowsABrowserForABrowseMenuItem() {
			var app = NewApplication();
			UIFactory ui = app.GetInterface<UIFactory>();
			var schema = new ShopSchema();
			var connection = new SqlClient.Connection("127.0.0.1," + Fixture.Port, "E" + System.Guid.NewGuid().ToString("N"), null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			var db = new XAFClient(new DBClient.Connection(connection, schema), connection.CreateServer().CreateDatabase(connection, schema));
			DBI_Path code = new DBI_Path(schema.Unit.Columns["Code"]);
			var tbl = new Tbl(schema.Unit, new UnitIdentification(), new Tbl.IAttr[] { new BTbl(BTbl.ListColumn(code)) }, new TblLayoutNodeArray(TblColumnNode.New(code, DCol.Normal)), new TblActionNode[0]);
			var explorer = new TreeViewExplorer(ui, null, null);
			IExplorerItem shown = null;
			explorer.SetTreeViewMenu(item => shown = item is BrowseMenuDef browse ? new BrowseExplorer(ui, item.Id, db, new SettableValueManager.DefaultProvider(browse.TblCreator.Tbl)) : null,
				new MenuDef("5e3c7a0e-0000-4000-8000-000000000001", GeneralKeyBuilder.T("Main"), new BrowseMenuDef("5e3c7a0e-0000-4000-8000-000000000002", GeneralKeyBuilder.T("Units"), new DelayedCreateTbl(tbl))));
			var form = new DataForm(ui, explorer);
			form.ShowForm();
			try {
				app.GetInterface<IIdleCallback>().ProcessCallbacks();
				new TreeViewExplorer.ShowExplorerItemCommand(explorer, shown).Execute();
				app.GetInterface<IIdleCallback>().ProcessCallbacks();
				var browsers = new List<BrowseControl>();
				form.VisitChildren<BrowseControl>(b => browsers.Add(b));
				Assert.Equal(tbl, Assert.Single(browsers).TInfo);
			}
			finally {
				OrganizationWindowTests.CloseWindows(app);
			}
		}

		/// <summary>
		/// An editor window (with its settings control in the status bar) opened for a new record fills it from its init list and saves it.
		/// </summary>
		[UIFact]
		public void EditorWindowSavesANewRecord() {
			var app = NewApplication();
			UIFactory ui = app.GetInterface<UIFactory>();
			var schema = new ShopSchema();
			var connection = new SqlClient.Connection("127.0.0.1," + Fixture.Port, "N" + System.Guid.NewGuid().ToString("N"), null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			var db = new XAFClient(new DBClient.Connection(connection, schema), connection.CreateServer().CreateDatabase(connection, schema));
			DBI_Path code = new DBI_Path(schema.Unit.Columns["Code"]), quantity = new DBI_Path(schema.Unit.Columns["Quantity"]);
			var tbl = new Tbl(schema.Unit, new UnitIdentification(), new Tbl.IAttr[] { new ETbl(ETbl.EditorAccess(true, EdtMode.New)) },
				new TblLayoutNodeArray(TblColumnNode.New(code, ECol.Normal), TblColumnNode.New(quantity, ECol.Normal)), new TblActionNode[0]);
			var inits = new List<TblActionNode> { Init.OnLoad(new PathTarget(code), new ConstantValue("N1")), Init.OnLoad(new PathTarget(quantity), new ConstantValue(3)) };
			app.GetInterface<ITblDrivenApplication>().PerformMultiEdit(ui, db, tbl, EdtMode.New, new object[][] { new object[] { null } }, ApplicationTblDefaults.NoModeRestrictions, new List<TblActionNode>[] { inits }, null, false, null);
			var form = System.Windows.Forms.Application.OpenForms.OfType<Form>().Select(f => f.Proxy).OfType<EditForm>().Single();
			try {
				app.GetInterface<IIdleCallback>().ProcessCallbacks();
				form.EditControl.EditorLogic.SaveBeforeCloseAction();
			}
			finally {
				OrganizationWindowTests.CloseWindows(app);
			}
			using (var ds = new DBDataSet(schema, db)) {
				db.ViewOnlyRows(ds, schema.Unit, null, null, null);
				var row = Assert.Single(schema.Unit.GetDataTable(ds).Rows.Cast<System.Data.DataRow>());
				Assert.Equal("N1", schema.Unit.Columns["Code"][row]);
			}
		}
	}
}
