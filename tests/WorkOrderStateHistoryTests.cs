using System;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;
using Dalsavik.TelvaLix.TelvaLix;
using Xunit;

namespace Dalsavik.Tests {
	/// <summary>
	/// 018's work order state history (the close editor), through TIWorkOrder's own Tbls on an organization on the SQL Server stand-in,
	/// opened behind the licence check.
	/// </summary>
	public class WorkOrderStateHistoryTests : IClassFixture<SqlServerStandInFixture> {
		readonly SqlServerStandInFixture Fixture;
		public WorkOrderStateHistoryTests(SqlServerStandInFixture fixture) {
			Fixture = fixture;
		}
		static void Execute(System.Data.SqlClient.SqlConnection c, string sql, params object[] values) {
			using (var cmd = new System.Data.SqlClient.SqlCommand(sql, c)) {
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@P" + i, values[i]);
				cmd.ExecuteNonQuery();
			}
		}
		static List<object[]> Rows(System.Data.SqlClient.SqlConnection c, string sql) {
			var rows = new List<object[]>();
			using (var cmd = new System.Data.SqlClient.SqlCommand(sql, c))
			using (var r = cmd.ExecuteReader())
				while (r.Read()) {
					var values = new object[r.FieldCount];
					r.GetValues(values);
					rows.Add(values);
				}
			return rows;
		}
		/// <summary>
		/// Open a new record of tbl in its editor with the given initial values, and save it.
		/// </summary>
		static void SaveNew(UIFactory ui, XAFClient db, Tbl tbl, params TblActionNode[] inits) {
			Libraries.Application.Instance.GetInterface<ITblDrivenApplication>().PerformMultiEdit(ui, db, tbl, EdtMode.New, new object[][] { new object[] { null } },
				ApplicationTblDefaults.NoModeRestrictions, new List<TblActionNode>[] { inits.ToList() }, null, false, null);
			var form = System.Windows.Forms.Application.OpenForms.OfType<Form>().Select(f => f.Proxy).OfType<EditForm>().Single();
			try {
				Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
				form.EditControl.EditorLogic.SaveBeforeCloseAction();
			}
			finally {
				form.CloseForm(UIDialogResult.Cancel);
				System.Windows.Forms.Application.DoEvents(); // the last form closed asks the message loop to end: take that here, where no loop runs
			}
		}
		static TblActionNode Set(DBI_Path path, object value) {
			return Init.OnLoad(new PathTarget(path), new ConstantValue(value));
		}
		/// <summary>
		/// The organization's application as Open makes it, set up as it is once its licence check has passed.
		/// </summary>
		class BehindTheLicenceCheck : TelvaLixApplication {
			public BehindTheLicenceCheck(string organizationName, MB3Client.MBConnectionDefinition connection)
				: base(Modes[0], false, organizationName, connection) {
			}
			public override void SetupApplication() {
				OpenDatabase();
				SettableFeatureGroup.SetAllDisabled();
				foreach (var group in new[] { Mode.ModeGroup, xyzzy.CoreLicenseGroup, xyzzy.WorkOrderLaborLicenseGroup, xyzzy.InventoryLicenseGroup, xyzzy.AccountingLicenseGroup, xyzzy.ScheduledMaintenanceLicenseGroup })
					group.SetEnabled(true);
				OpenMainWindow();
			}
		}

		// An open work order whose estimates are hours apart is closed in its close editor: refused while its end date is empty, then
		// written as a Closed state history row that becomes the work order's current one, with the downtime typed in it, its end estimate as it was
		// and the program's user (the admin contact's, made by BreakIn).
		[UIFact]
		public void CloseWritesStateHistory() {
			RunOnOrganization((ui, db, dbName, workOrder, location, model) => {
				var history = TIWorkOrder.WorkOrderHistoryTable.Value;
				var toRecord = Set(history.HistoryTable.LinkToRecord, workOrder);
				Assert.ThrowsAny<System.Exception>(() => SaveNew(ui, db, history.CloseTbl.Tbl, toRecord, Set(dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderID.F.EndDateEstimate, null)));
				using (var c = Fixture.Open(dbName))
					Assert.Single(Rows(c, "SELECT * FROM \"WorkOrderStateHistory\""));
				SaveNew(ui, db, history.CloseTbl.Tbl, toRecord, Set(dsMB.Path.T.WorkOrderStateHistory.F.Comment, "Done"), Set(dsMB.Path.T.WorkOrderStateHistory.F.WorkOrderID.F.Downtime, TimeSpan.FromHours(3)));
				using (var c = Fixture.Open(dbName))
					Assert.Equal(new object[] { "WO1", KnownIds.WorkOrderStateClosedId, "Done", new DateTime(2026, 1, 7, 16, 0, 0), new DateTime(1900, 1, 1, 3, 0, 0), "admin" }, Rows(c, "SELECT W.\"Number\", H.\"WorkOrderStateID\", H.\"Comment\", W.\"EndDateEstimate\", W.\"Downtime\", C.\"Code\" FROM \"WorkOrder\" AS W JOIN \"WorkOrderStateHistory\" AS H ON H.\"Id\" = W.\"CurrentWorkOrderStateHistoryID\" JOIN \"User\" AS U ON U.\"Id\" = H.\"UserID\" JOIN \"Contact\" AS C ON C.\"Id\" = U.\"ContactID\" WHERE W.\"Id\" = '" + workOrder + "'").Single());
			});
		}
		// The Open Work Order browser's Close and View follow the selected row: enabled with either of two work orders selected, not with none.
		[UIFact]
		public void BrowserStateVerbsFollowTheSelection() {
			RunOnOrganization((ui, db, dbName, workOrder, location, model) => {
				Guid other = Guid.NewGuid();
				using (var c = Fixture.Open(dbName)) {
					Execute(c, "INSERT INTO \"WorkOrder\" (\"Id\", \"Number\", \"UnitLocationID\", \"WorkOrderExpenseModelID\", \"StartDateEstimate\", \"EndDateEstimate\", \"SelectPrintFlag\") VALUES (@P0, 'WO2', @P1, @P2, '2026-01-05', '2026-01-06', 0)", other, location, model);
					Execute(c, "INSERT INTO \"WorkOrderStateHistory\" (\"Id\", \"WorkOrderID\", \"EffectiveDate\", \"EntryDate\", \"EffectiveDateReadonly\", \"WorkOrderStateID\") VALUES (@P0, @P1, '2026-01-05', '2026-01-05', 0, @P2)", Guid.NewGuid(), other, KnownIds.WorkOrderStateOpenId);
				}
				var browser = ShowBrowser("Open Work Order");
				var close = browser.BrowserLogic.Commands.Nodes.Single(n => n.Caption.Translate() == "Close").ContextualCommand;
				var view = browser.BrowserLogic.Commands.Nodes.Single(n => n.Subnodes != null).Subnodes.Nodes.Single(n => n.Caption.Translate() == "View").ContextualCommand;
				foreach (var (selected, enabled) in new[] { (new object[] { workOrder }, true), (new object[] { other }, true), (new object[0], false) }) {
					browser.BrowserLogic.BrowseContextRecordIds = new Libraries.Collections.Set<object>(selected);
					Assert.Equal(enabled, close.Enabled);
					Assert.Equal(enabled, view.Enabled);
				}
				// The list's right-click menu, asked of the list and its parents as the form's right-click asks them, holds Close beside the list's own Select all.
				var list = StartFormTests.All(System.Windows.Forms.Application.OpenForms.OfType<Form>().Single(f => f.Proxy is DataForm)).OfType<MultipleSelectionListBox>().Single(l => l.Visible);
				using var menu = new ContextMenu();
				for (var c = (System.Windows.Forms.Control)list; c != null; c = c.Parent)
					(c as IContextMenuContributor)?.ContributeMenuItems(menu);
				Assert.Superset(new HashSet<string> { "Close", "Select all" }, ((System.Windows.Forms.Menu)menu).MenuItems.Cast<System.Windows.Forms.MenuItem>().Select(m => m.Text).ToHashSet());
			});
		}
		// The Open Work Order browser's View still follows the selected work order after an editor saved a change to it.
		[UIFact]
		public void BrowserVerbsFollowTheSelectionAfterASave() {
			RunOnOrganization((ui, db, dbName, workOrder, location, model) => {
				var browser = ShowBrowser("Open Work Order");
				var view = browser.BrowserLogic.Commands.Nodes.Single(n => n.Subnodes != null).Subnodes.Nodes.Single(n => n.Caption.Translate() == "View").ContextualCommand;
				browser.BrowserLogic.BrowseContextRecordIds = new Libraries.Collections.Set<object>(new object[] { workOrder });
				Assert.True(view.Enabled);
				Libraries.Application.Instance.GetInterface<ITblDrivenApplication>().PerformMultiEdit(ui, db, TelvaLixViewInfo.NewWorkOrderEditTblCreator.Tbl, EdtMode.Edit, new object[][] { new object[] { workOrder } },
					ApplicationTblDefaults.NoModeRestrictions, new List<TblActionNode>[] { new List<TblActionNode> { Set(dsMB.Path.T.WorkOrder.F.Subject, "Changed") } }, null, false, null);
				var form = System.Windows.Forms.Application.OpenForms.OfType<Form>().Select(f => f.Proxy).OfType<EditForm>().Single();
				Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
				form.EditControl.EditorLogic.SaveBeforeCloseAction();
				form.CloseForm(UIDialogResult.Cancel);
				Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
				using (var c = Fixture.Open(dbName))
					Assert.Equal("Changed", Rows(c, "SELECT \"Subject\" FROM \"WorkOrder\"").Single()[0]);
				Assert.True(view.Enabled);
			});
		}
		// The Closed Work Order browser, shown again after a work order was closed while another browser was on screen, lists it.
		[UIFact]
		public void BrowserShownAgainListsChanges() {
			RunOnOrganization((ui, db, dbName, workOrder, location, model) => {
				var history = TIWorkOrder.WorkOrderHistoryTable.Value;
				var closed = ShowBrowser("Closed Work Order");
				ShowBrowser("Open Work Order");
				SaveNew(ui, db, history.CloseTbl.Tbl, Set(history.HistoryTable.LinkToRecord, workOrder));
				Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
				Assert.Same(closed, ShowBrowser("Closed Work Order"));
				var listed = new List<object>();
				closed.BrowserLogic.IterateOverAllRecords(id => { listed.Add(id); return true; });
				Assert.Equal(new object[] { workOrder }, listed);
			});
		}
		/// <summary>
		/// Select the Work Orders node named in the main window's tree, and return the work order browser it shows.
		/// </summary>
		static BrowseControl ShowBrowser(string name) {
			var main = System.Windows.Forms.Application.OpenForms.OfType<Form>().Select(f => f.Proxy).OfType<DataForm>().Single();
			TreeViewMenu tree = null;
			main.VisitChildren<TreeViewMenu>(t => tree = t);
			TreeViewManager.Node node = tree.RootNode;
			foreach (var text in new[] { "Work Orders", name })
				node = Enumerable.Range(0, node.Count).Select(i => (TreeViewMenu.Node)node[i]).Single(n => n.Text == text);
			tree.SelectMatchingCommand((TreeViewMenu.Node)node);
			Libraries.Application.Instance.GetInterface<IIdleCallback>().ProcessCallbacks();
			BrowseControl browser = null;
			main.VisitChildren<BrowseControl>(b => browser = b.TblSchema == dsMB.Schema.T.WorkOrder && b.Visible ? b : browser);
			return browser;
		}
		// A task made in its editor, then a work order made from it (New Work Order from Task), which takes the task's fields and the number
		// typed, and starts as a Draft recorded by the program's user.
		[UIFact]
		public void WorkOrderFromTask() {
			RunOnOrganization((ui, db, dbName, workOrder, location, model) => {
				var T = dsMB.Path.T.WorkOrderTemplate.F;
				SaveNew(ui, db, TIWorkOrder.WorkOrderTemplateEditTbl.Tbl, Set(T.Code, "Oil"), Set(T.Subject, "Change the oil"), Set(T.WorkOrderExpenseModelID, model),
					Set(T.Duration, TimeSpan.FromDays(1)), Set(T.GenerateLeadTime, TimeSpan.FromDays(1)));
				Guid task;
				using (var c = Fixture.Open(dbName))
					task = (Guid)Rows(c, "SELECT \"Id\" FROM \"WorkOrderTemplate\" WHERE \"Code\" = 'Oil'").Single()[0];
				SaveNew(ui, db, WorkOrderFromTemplateEditLogic.WorkOrderFromTemplateTbl.Tbl, Init.OnLoad(new ControlTarget(WorkOrderFromTemplateEditLogic.TemplateControlId), new ConstantValue(task)),
					Set(dsMB.Path.T.WorkOrder.F.Number, "WO2"), Set(dsMB.Path.T.WorkOrder.F.UnitLocationID, location),
					Set(dsMB.Path.T.WorkOrder.F.StartDateEstimate, new DateTime(2026, 1, 5)), Set(dsMB.Path.T.WorkOrder.F.EndDateEstimate, new DateTime(2026, 1, 6)));
				using (var c = Fixture.Open(dbName))
					Assert.Equal(new object[] { "WO2", "Change the oil", model, KnownIds.WorkOrderStateDraftId, "admin" }, Rows(c, "SELECT W.\"Number\", W.\"Subject\", W.\"WorkOrderExpenseModelID\", H.\"WorkOrderStateID\", C.\"Code\" FROM \"WorkOrder\" AS W JOIN \"WorkOrderStateHistory\" AS H ON H.\"Id\" = W.\"CurrentWorkOrderStateHistoryID\" JOIN \"User\" AS U ON U.\"Id\" = H.\"UserID\" JOIN \"Contact\" AS C ON C.\"Id\" = U.\"ContactID\" WHERE W.\"Id\" <> '" + workOrder + "'").Single());
			});
		}
		/// <summary>
		/// Run body on a new organization holding an open work order, opened behind the licence check.
		/// </summary>
		static bool LoginMade; // on the class's one stand-in
		void RunOnOrganization(Action<UIFactory, XAFClient, string, Guid, Guid, Guid> body) {
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "workorder-" + Guid.NewGuid().ToString("N")));
			Libraries.Application.SetApplicationObject(new PickOrganizationApplication());
			string login = Libraries.Application.Instance.UserName, dbName = "WS" + Guid.NewGuid().ToString("N");
			if (!LoginMade)
				using (var master = Fixture.Open("master")) {
					Execute(master, "CREATE LOGIN [" + login + "] WITH PASSWORD = 'pw'");
					Execute(master, "ALTER SERVER ROLE sysadmin ADD MEMBER [" + login + "]");
					LoginMade = true;
				}
			var connection = new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "127.0.0.1," + Fixture.Port, dbName,
				new AuthenticationCredentials(AuthenticationMethod.SQLPassword, login, "pw"));
			var created = SqlServerStandInFixture.CreateOrganization(connection);
			created.CloseDatabase();
			new MB3Client.SavedConnectionDefinitions().Save(Guid.NewGuid().ToString(), connection, "Org " + dbName);
			var breakIn = new Dalsavik.TelvaLix.MBUtility.BreakInVerb.Definition();
			breakIn.Parse(new[] { "/OrganizationName:Org " + dbName, "/ContactCode:admin", "+ForceCreate" });
			breakIn.CheckRequired();
			breakIn.RunVerb();
			Guid location = Guid.NewGuid(), workOrder = Guid.NewGuid(), model = Guid.NewGuid(), costCenter = Guid.NewGuid();
			using (var c = Fixture.Open(dbName)) {
				Execute(c, "INSERT INTO \"Location\" (\"Id\") VALUES (@P0)", location);
				Execute(c, "INSERT INTO \"CostCenter\" (\"Id\", \"Code\") VALUES (@P0, 'Shop')", costCenter);
				Execute(c, "INSERT INTO \"WorkOrderExpenseModel\" (\"Id\", \"Code\", \"NonStockItemHoldingCostCenterID\") VALUES (@P0, 'Model', @P1)", model, costCenter);
				Execute(c, "INSERT INTO \"WorkOrder\" (\"Id\", \"Number\", \"UnitLocationID\", \"WorkOrderExpenseModelID\", \"StartDateEstimate\", \"EndDateEstimate\", \"SelectPrintFlag\") VALUES (@P0, 'WO1', @P1, @P2, '2026-01-05 19:28', '2026-01-07 16:00', 0)", workOrder, location, model);
				Execute(c, "INSERT INTO \"WorkOrderStateHistory\" (\"Id\", \"WorkOrderID\", \"EffectiveDate\", \"EntryDate\", \"EffectiveDateReadonly\", \"WorkOrderStateID\") VALUES (@P0, @P1, '2026-01-05', '2026-01-05', 0, @P2)", Guid.NewGuid(), workOrder, KnownIds.WorkOrderStateOpenId);
			}
			var app = new BehindTheLicenceCheck("Org " + dbName, connection);
			Libraries.Application.ReplaceActiveApplication(app);
			var main = System.Windows.Forms.Application.OpenForms.OfType<Form>().Select(f => f.Proxy).OfType<DataForm>().Single();
			var db = (XAFClient)app.GetInterface<IApplicationWithSingleDatabaseConnection>().Session;
			try {
				body(app.GetInterface<UIFactory>(), db, dbName, workOrder, location, model);
			}
			finally {
				main.CloseForm(UIDialogResult.Cancel);
				System.Windows.Forms.Application.DoEvents(); // the last form closed asks the message loop to end: take that here, where no loop runs
				SettableFeatureGroup.SetAllDisabled();
			}
		}
	}
}
