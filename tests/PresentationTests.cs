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
		[UIFact]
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
		[UIFact]
		public void PrincipalPickerListsNothingWithoutADomain() {
			var db = new DBClient(new DBClient.Connection(new GroupPrincipalSession.Connection(), dsUserPrincipal.Schema));
			using (var ds = new dsUserPrincipal(db.Session.Server)) {
				db.ViewOnlyRows(ds, dsUserPrincipal.Schema.T.UserPrincipal, null, null, null);
				Assert.Empty(dsUserPrincipal.Schema.T.UserPrincipal.GetDataTable(ds).Rows);
			}
		}
	}
}
