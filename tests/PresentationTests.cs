using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBILibrary.MSSql;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Xunit;

namespace Dalsavik.Tests {
	public class PresentationTests : IClassFixture<SqlServerStandInFixture> {
		class TestApplication : Application {
			protected override void CreateUIFactory() {
			}
		}
		/// <summary>
		/// Editors are run directly by the tests, never by the application, and no record counts as being edited elsewhere.
		/// </summary>
		class TblDefaults : ApplicationTblDefaults {
			public TblDefaults(GroupedInterface<IApplicationInterfaceGroup> attachTo) : base(attachTo, new ETbl(), null, null, null, null) {
			}
			class NotEditedElsewhere : AlreadyBeingEditedDisabler {
				public NotEditedElsewhere(DBI_Table schema, EditLogic editor) : base(schema, editor) {
				}
				protected override void ReEvaluate() {
				}
			}
			public override void PerformMultiEdit(UIFactory uiFactory, XAFClient db, Tbl tbl, EdtMode mode, object[][] IDs, bool[] subsequentModeRestrictions, List<TblActionNode>[] initLists, UIForm owner, bool callModally, EditLogic.SavedEventHandler savedHandler) {
				throw new System.NotSupportedException();
			}
			public override IUIModifyingRecord FindRecordModifier(object[] IDs, DBI_Table[] inTables, EditLogic exceptionEditor = null) => null;
			public override AlreadyBeingEditedDisabler CreateAlreadyBeingEditedDisabler(DBI_Table schema, EditLogic exceptionEditor = null) => new NotEditedElsewhere(schema, exceptionEditor);
			public override void ReevaluateModifyingDisablers(DBI_Table schema) {
			}
		}
		/// <summary>
		/// Records the list columns the browser logic asks for, as 012's browse control would show them.
		/// </summary>
		class ListRecordingBrowseUI : NoUIBrowseControl, IBrowseUI {
			public readonly List<string> Columns = new List<string>();
			public ListRecordingBrowseUI(Tbl tbl, XAFClient db) : base(tbl, db, true, null, null) {
			}
			public new IListSortColumn AddListColumn(Key label, Fmt fmt, Source colSource, Source colHiddenSource, BTbl.ListColumnArg.Contexts contexts, DBI_Path boundPath, int viewIndex) {
				Columns.Add(boundPath.ReferencedColumn.Name);
				return null;
			}
		}
		const string Shop = @"<?xml version=""1.0"" encoding=""utf-8""?>
<database name=""Shop"" xmlns=""http://www.dalsavik.ca/XmlNamespaces/XAF"">
	<table name=""Unit"">
		<field name=""Code"" type=""string(minlength 1, maxlength 50, lines 1, nonnull)"" unique=""true""/>
		<field name=""Quantity"" type=""integer(signed 32, null)""/>
	</table>
</database>";
		class ShopSchema : DBI_Database {
			public readonly DBI_Table Unit = new UnitTable();
			public ShopSchema() {
				Tables.Add(Unit);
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
			public UnitTable() : base("Unit", (schema, server) => { var t = new DBIDataTable(schema, server); schema.InitColumns(t); return t; }) {
			}
		}
		class UnitIdentification : Tbl.TblIdentification {
			public UnitIdentification() : base("Unit") {
			}
		}
		readonly SqlServerStandInFixture Fixture;
		public PresentationTests(SqlServerStandInFixture fixture) {
			Fixture = fixture;
			if (Application.Instance == null)
				new TestApplication();
			if (Application.Instance.QueryInterface<ITblDrivenApplication>() == null)
				new TblDefaults(Application.Instance);
		}
		/// <summary>
		/// An XAFClient on a new (empty) database of the schema on the stand-in.
		/// </summary>
		XAFClient NewShop(ShopSchema schema) {
			var connection = new SqlClient.Connection("127.0.0.1," + Fixture.Port, "P" + System.Guid.NewGuid().ToString("N"), null, new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			return new XAFClient(new DBClient.Connection(connection, schema), connection.CreateServer().CreateDatabase(connection, schema));
		}
		static DBI_Path Column(ShopSchema schema, string name) => new DBI_Path(schema.Unit.Columns[name]);
		static Tbl UnitTbl(ShopSchema schema, params BTbl.ICtorArg[] filters) {
			var args = new List<BTbl.ICtorArg> { BTbl.ListColumn(Column(schema, "Code")), BTbl.ListColumn(Column(schema, "Quantity")) };
			args.AddRange(filters);
			return new Tbl(schema.Unit, new UnitIdentification(), new Tbl.IAttr[] { new BTbl(args.ToArray()) },
				new TblLayoutNodeArray(TblColumnNode.New(Column(schema, "Code"), DCol.Normal), TblColumnNode.New(Column(schema, "Quantity"), DCol.Normal)), new TblActionNode[0]);
		}

		/// <summary>
		/// A Tbl-driven browser over a small table asks its UI for the BTbl's list columns in order, and takes the BTbl's
		/// filter as its one global filter, which keeps exactly the matching rows.
		/// </summary>
		[Fact]
		public void TblDrivenBrowserListsColumnsAndFilters() {
			var schema = new ShopSchema();
			using (var ui = new ListRecordingBrowseUI(UnitTbl(schema, BTbl.EqFilter(Column(schema, "Quantity"), 5)), NewShop(schema))) {
				BrowseLogic browser = ui.BrowserLogic;
				browser.CreateListAndColumns(false);
				Assert.Equal(new[] { "Code", "Quantity" }, ui.Columns);
				var t = new System.Data.DataTable();
				t.Columns.Add("Code", typeof(string));
				t.Columns.Add("Quantity", typeof(int));
				t.Rows.Add("A", 5);
				t.Rows.Add("B", 7);
				t.Rows.Add("C", 5);
				var filter = Assert.Single(browser.Filters).ServerFilter;
				Assert.Equal(new[] { "A", "C" }, t.Select(new ColumnExpressionUnparser().UnParse(filter)).Select(r => (string)r["Code"]).OrderBy(c => c));
			}
		}
		/// <summary>
		/// A browser over a table that names no delete method (records are deleted) sets up its Delete command.
		/// </summary>
		[Fact]
		public void BrowserOfADeletableTableSetsUpItsDeleteCommand() {
			var schema = new ShopSchema();
			var tbl = new Tbl(schema.Unit, new UnitIdentification(), new Tbl.IAttr[] { new BTbl(BTbl.ListColumn(Column(schema, "Code"))), new ETbl(ETbl.EditorAccess(true, EdtMode.Delete)) },
				new TblLayoutNodeArray(TblColumnNode.New(Column(schema, "Code"), ECol.Normal)), new TblActionNode[0]);
			using (var ui = new ListRecordingBrowseUI(tbl, NewShop(schema)))
				ui.BrowserLogic.CreateDeleteCommand();
		}
		/// <summary>
		/// An init acts per editor mode as its SelectiveActivity arguments say, else by its default activity; an init given
		/// no activity is continuous.
		/// </summary>
		[Fact]
		public void InitActivityFollowsModeArguments() {
			var onNew = Init.New(new ControlTarget("x"), new ConstantValue(1), null, TblActionNode.Activity.Disabled,
				TblActionNode.SelectiveActivity(TblActionNode.Activity.OnLoad, EdtMode.New, EdtMode.Clone), TblActionNode.SelectiveActivity(TblActionNode.Activity.Continuous, EdtMode.New));
			Assert.Equal(TblActionNode.Activity.OnLoad, onNew.GetActivity(EdtMode.New));
			Assert.Equal(TblActionNode.Activity.OnLoad, onNew.GetActivity(EdtMode.Clone));
			Assert.Equal(TblActionNode.Activity.Never, onNew.GetActivity(EdtMode.Edit));
			Assert.Equal(TblActionNode.Activity.Continuous, Init.Continuous(new ControlTarget("x"), new ConstantValue(1)).GetActivity(EdtMode.Edit));
		}
		/// <summary>
		/// An editor with no UI (as service verbs use it) creates a record from its init list and saves it.
		/// </summary>
		[Fact]
		public void NoUIEditorSavesANewRecordFromItsInits() {
			var schema = new ShopSchema();
			var db = NewShop(schema);
			var tbl = new Tbl(schema.Unit, new UnitIdentification(), new Tbl.IAttr[] { new ETbl(ETbl.EditorAccess(true, EdtMode.New)) },
				new TblLayoutNodeArray(TblColumnNode.New(Column(schema, "Code"), ECol.Normal), TblColumnNode.New(Column(schema, "Quantity"), ECol.Normal)), new TblActionNode[0]);
			var inits = new List<TblActionNode> { Init.OnLoad(new PathTarget(Column(schema, "Code")), new ConstantValue("N1")), Init.OnLoad(new PathTarget(Column(schema, "Quantity")), new ConstantValue(3)) };
			using (var editor = new SaveRecordNoUIControl(db, tbl, EdtMode.New, new object[][] { new object[] { null } }, ApplicationTblDefaults.NoModeRestrictions, null, new List<TblActionNode>[] { inits }))
				editor.EditorLogic.SaveBeforeCloseAction();
			using (var ds = new DBDataSet(schema, db)) {
				db.ViewOnlyRows(ds, schema.Unit, null, null, null);
				var row = Assert.Single(schema.Unit.GetDataTable(ds).Rows.Cast<System.Data.DataRow>());
				Assert.Equal("N1", schema.Unit.Columns["Code"][row]);
				Assert.Equal(3, schema.Unit.Columns["Quantity"][row]);
			}
		}
			class ImportExportSettings : GroupedInterface<IApplicationInterfaceGroup>, IDataImportExport {
			public ImportExportSettings(GroupedInterface<IApplicationInterfaceGroup> attachTo, IServer server) : base(attachTo) {
				ServerProperties = server;
				RegisterService<IDataImportExport>(this);
			}
			public string DataSetNamespace => "test";
			public IServer ServerProperties { get; }
		}
		/// <summary>
		/// A record exported to an XML package imports as a new record of another database, with its values.
		/// </summary>
		[Fact]
		public void ExportedRecordImportsIntoAnotherDatabase() {
			var schema = new ShopSchema();
			XAFClient from = NewShop(schema), to = NewShop(schema);
			if (Application.Instance.QueryInterface<IDataImportExport>() == null)
				new ImportExportSettings(Application.Instance, from.Session.Server);
			using (var ds = XAFDataSet.New(schema, from)) {
				var row = from.AddNewRowAndBases(ds, schema.Unit);
				schema.Unit.Columns["Code"][row] = "E1";
				schema.Unit.Columns["Quantity"][row] = 4;
				from.Update(ds);
			}
			DataImportExportPackage.DataImportExportCreator creator = id => new DataImportExport(id, schema.Unit, Column(schema, "Code"), Column(schema, "Quantity"));
			string file = System.IO.Path.GetTempFileName();
			try {
				var export = new DataImportExportPackage();
				export.AddExport(System.Tuple.Create("Units", new DelayedCreateTbl(UnitTbl(schema))));
				export.ExportXml(file, from, schema, false, creator);
				using (var ds = XAFDataSet.New(schema, to))
					new DataImportExportPackage().ImportXml(file, ds, creator);
			}
			finally {
				System.IO.File.Delete(file);
			}
			using (var ds = new DBDataSet(schema, to)) {
				to.ViewOnlyRows(ds, schema.Unit, null, null, null);
				var row = Assert.Single(schema.Unit.GetDataTable(ds).Rows.Cast<System.Data.DataRow>());
				Assert.Equal("E1", schema.Unit.Columns["Code"][row]);
				Assert.Equal(4, schema.Unit.Columns["Quantity"][row]);
			}
		}
			/// <summary>
		/// The group picker's session lists no principals where no domain (or, under Mono, no AccountManagement) is found, rather than fail.
		/// </summary>
		[Fact]
		public void PrincipalPickerListsNothingWithoutADomain() {
			var db = new DBClient(new DBClient.Connection(new GroupPrincipalSession.Connection(), dsUserPrincipal.Schema));
			using (var ds = new dsUserPrincipal(db.Session.Server)) {
				db.ViewOnlyRows(ds, dsUserPrincipal.Schema.T.UserPrincipal, null, null, null);
				Assert.Empty(dsUserPrincipal.Schema.T.UserPrincipal.GetDataTable(ds).Rows);
			}
		}
	}
}
