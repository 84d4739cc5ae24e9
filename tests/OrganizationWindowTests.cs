using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;
using Dalsavik.TelvaLix.TelvaLix;
using Xunit;
using BreakInVerb = Dalsavik.TelvaLix.MBUtility.BreakInVerb;

namespace Dalsavik.Tests {
	/// <summary>
	/// An opened organization's main window, begun just behind the licence check (which refuses every key).
	/// </summary>
	public class OrganizationWindowTests : IClassFixture<SqlServerStandInFixture> {
		/// <summary>
		/// The organization's application as Open makes it, set up as it is once its licence check has passed: the Normal
		/// mode and the TelvaLix, Requests and Work Order Labor licence groups are on; an error shown throws.
		/// </summary>
		class BehindTheLicenceCheck : TelvaLixApplication {
			public BehindTheLicenceCheck(string organizationName, MB3Client.MBConnectionDefinition connection)
				: base(Modes[0], true, organizationName, connection) {
			}
			public override void SetupApplication() {
				OpenDatabase();
				SettableFeatureGroup.SetAllDisabled();
				Mode.ModeGroup.SetEnabled(true);
				xyzzy.CoreLicenseGroup.SetEnabled(true);
				xyzzy.RequestsLicenseGroup.SetEnabled(true);
				xyzzy.WorkOrderLaborLicenseGroup.SetEnabled(true);
				OpenMainWindow();
			}
			public override void DisplayError(Exception m) => throw m;
		}
		/// <summary>
		/// The application of an organization (on no database) as the start form's Open makes it, made the running one.
		/// </summary>
		internal static TelvaLixApplication NewOrganizationApplication() {
			Dalsavik.Libraries.Application.SetApplicationObject(new PickOrganizationApplication());
			var app = TelvaLixApplication.CreateTelvaLixApplication(TelvaLixApplication.Modes[0], false, "Plant", null);
			Dalsavik.Libraries.Application.SetApplicationObject(app);
			return app;
		}
		/// <summary>
		/// Closes the application's windows as Open does when another application follows it: the message loop (here none) goes on.
		/// </summary>
		internal static void CloseWindows(Dalsavik.Libraries.Application app) {
			app.TeardownApplication(app);
		}
		readonly SqlServerStandInFixture Fixture;
		public OrganizationWindowTests(SqlServerStandInFixture fixture) {
			Fixture = fixture;
		}
		static void Execute(System.Data.SqlClient.SqlConnection c, string sql) {
			using (var cmd = new System.Data.SqlClient.SqlCommand(sql, c))
				cmd.ExecuteNonQuery();
		}
		static TreeViewMenu.Node Node(TreeViewManager.Node container, params string[] path) {
			for (int i = 0; i < container.Count; ++i) {
				var node = (TreeViewMenu.Node)container[i];
				if (node.Text == path[0])
					return path.Length == 1 ? node : Node(node, path.Skip(1).ToArray());
			}
			throw new InvalidOperationException("no node " + path[0] + " in " + string.Join(", ", Enumerable.Range(0, container.Count).Select(i => ((TreeViewMenu.Node)container[i]).Text)));
		}
		static List<object> Listed(BrowseControl browser) {
			var ids = new List<object>();
			for (var p = browser.BrowserLogic.BrowserDataPositioner.StartPosition.Next; !p.IsEnd; p = p.Next)
				ids.Add(p.Id);
			return ids;
		}

		/// <summary>
		/// The organization's application with its database opened and its user identified, as Open makes it, and a browser of the tree's Work Order Assignee screen.
		/// </summary>
		class DatabaseOpened : TelvaLixApplication {
			public DatabaseOpened(MB3Client.MBConnectionDefinition connection) : base(Modes[0], true, "Org", connection) {
			}
			public BrowseForm Browse(string group, string screen) {
				var db = OpenDatabase();
				((ApplicationWithSingleDatabaseConnection)GetInterface<Dalsavik.Libraries.DBAccess.IApplicationWithSingleDatabaseConnection>()).InitializeUserId();
				SettableFeatureGroup.SetAllDisabled();
				Mode.ModeGroup.SetEnabled(true);
				xyzzy.CoreLicenseGroup.SetEnabled(true);
				xyzzy.WorkOrderLaborLicenseGroup.SetEnabled(true);
				var menu = TIGeneralMB3.TelvaLixMainMenu().Single(m => m.name.IdentifyingName == group).subMenu.Single(m => m.name.IdentifyingName == screen);
				var form = BrowseForm.NewBrowseForm(GetInterface<UIFactory>(), db, ((BrowseMenuDef)menu).TblCreator.Tbl);
				form.ShowForm();
				return form;
			}
		}
		/// <summary>
		/// A browser's Import/Export command (its file dialog answered with the file) on a new organization with the contact Jo, whose SQL runs first.
		/// </summary>
		void RunImportExportCommand(string command, string file, string sql) {
			var connection = new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "127.0.0.1," + Fixture.Port, "Org" + Guid.NewGuid().ToString("N"), new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			Dalsavik.Libraries.Application.SetApplicationObject(new PickOrganizationApplication());
			var created = SqlServerStandInFixture.CreateOrganization(connection);
			created.CloseDatabase();
			Fixture.AddUser(connection.DBName);
			using (var c = Fixture.Open(connection.DBName))
				Execute(c, "DECLARE @C uniqueidentifier = NEWID(); INSERT INTO \"Contact\" (\"Id\", \"Code\") VALUES (@C, 'Jo');" + sql);
			var app = new DatabaseOpened(connection);
			Dalsavik.Libraries.Application.SetApplicationObject(app);
			using var form = app.Browse("Work Orders", "Work Order Assignee");
			using var timer = new System.Windows.Forms.Timer { Interval = 300 };
			timer.Tick += delegate {
				var dialog = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.Controls.OfType<System.Windows.Forms.Label>().Any(l => l.Text == "File name:"));
				if (dialog == null)
					return;
				timer.Stop();
				var label = dialog.Controls.OfType<System.Windows.Forms.Label>().Single(l => l.Text == "File name:");
				dialog.Controls.OfType<System.Windows.Forms.ComboBox>().OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text = file;
				dialog.Controls.OfType<System.Windows.Forms.Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
			};
			timer.Start();
			BrowseControl browser = null;
			form.VisitChildren<BrowseControl>(b => browser ??= b); // the form's browser, not a browsette of its panel
			var importExport = browser.BrowserLogic.Commands.Nodes.Single(n => n.Caption.IdentifyingName == "ImportExport").Subnodes;
			importExport.Nodes.Single(n => n.MenuCaption.IdentifyingName == command).ContextFreeCommand.Execute();
			if (command == "Import")
				using (var c = Fixture.Open(connection.DBName))
				using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT \"Code\", \"WorkOrderAssignee\".\"Comment\" FROM \"WorkOrderAssignee\" JOIN \"Contact\" ON \"Contact\".\"Id\" = \"ContactID\" ORDER BY \"Code\"", c))
				using (var rows = cmd.ExecuteReader()) {
					var imported = new List<string>();
					while (rows.Read())
						imported.Add(rows.GetString(0) + ":" + (rows.IsDBNull(1) ? "null" : rows.GetString(1)));
					Assert.Equal(new[] { "Jo:Day shift", "Kim:null" }, imported);
				}
			CloseWindows(app);
		}
		/// <summary>
		/// Work order assignees exported from one organization's Work Order Assignee browser import through another's, linked to its contacts of the same
		/// codes; one with no Comment (no element in the file) imports with none.
		/// </summary>
		[UIFact]
		public void ExportedAssigneeImportsIntoAnotherOrganization() {
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
			const string kim = "DECLARE @K uniqueidentifier = NEWID(); INSERT INTO \"Contact\" (\"Id\", \"Code\") VALUES (@K, 'Kim');";
			try {
				RunImportExportCommand("Export", file, kim + "INSERT INTO \"WorkOrderAssignee\" (\"Id\", \"ContactID\", \"Comment\", \"ReceiveNotification\") VALUES (NEWID(), @C, 'Day shift', 1);"
					+ "INSERT INTO \"WorkOrderAssignee\" (\"Id\", \"ContactID\", \"ReceiveNotification\") VALUES (NEWID(), @K, 0);");
				RunImportExportCommand("Import", file, kim);
			}
			finally {
				File.Delete(file);
			}
		}
		/// <summary>
		/// An organization saved with Windows authentication, whose user record MBUtility's BreakIn made: its main window
		/// shows the tree; a screen picked from the tree opens its browser; My Assignment Overview shows that user's record; and the
		/// user holds the Administration role's permissions.
		/// </summary>
		[UIFact]
		public void MainWindowOpensABrowserAndTheUsersAssignmentOverview() {
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "organization-" + Guid.NewGuid().ToString("N")));
			Dalsavik.Libraries.Application.SetApplicationObject(new PickOrganizationApplication());
			string server = "127.0.0.1," + Fixture.Port, orgDb = "Org" + Guid.NewGuid().ToString("N");
			Fixture.AllowWindowsAuthentication();
			var connection = new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, server, orgDb, new AuthenticationCredentials(AuthenticationMethod.WindowsAuthentication, null, null));
			var created = SqlServerStandInFixture.CreateOrganization(connection, "Plant");
			created.CloseDatabase();
			new MB3Client.SavedConnectionDefinitions().Save(Guid.NewGuid().ToString(), connection, "Plant " + orgDb);
			var breakIn = new BreakInVerb.Definition();
			breakIn.Parse(new[] { "/OrganizationName:Plant " + orgDb, "/ContactCode:admin", "+ForceCreate" });
			breakIn.CheckRequired();
			breakIn.RunVerb();
			object user;
			using (var c = Fixture.Open(orgDb))
			using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT \"Id\" FROM \"User\"", c))
				user = cmd.ExecuteScalar();

			var app = new BehindTheLicenceCheck("Plant " + orgDb, connection);
			Dalsavik.Libraries.Application.ReplaceActiveApplication(app);
			var main = System.Windows.Forms.Application.OpenForms.OfType<Dalsavik.Libraries.XAF.UI.MSWindows.Form>().Select(f => f.Proxy).OfType<DataForm>().Single();
			try {
				var permissions = app.GetInterface<ITblDrivenApplication>().PermissionsManager;
				var contactRights = (TableOperationRightsGroup)Root.Rights.Table.FindDirectChild("Contact");
				Assert.True(((IDisablerProperties)permissions.GetPermission(contactRights.Edit)).Enabled);
				TreeViewMenu tree = null;
				main.VisitChildren<TreeViewMenu>(t => tree = t);
				var browsers = new List<BrowseControl>();
				foreach (var (path, table) in new (string[], DBI_Table)[] { (new[] { "Units", "Sub Location" }, dsMB.Schema.T.PlainRelativeLocation), (new[] { "Work Orders", "Unassigned Work Orders" }, dsMB.Schema.T.WorkOrder), (new[] { "Overview", "My Assignment Overview" }, dsMB.Schema.T.AttentionStatus) }) {
					tree.SelectMatchingCommand(Node(tree.RootNode, path));
					app.GetInterface<IIdleCallback>().ProcessCallbacks();
					browsers.Clear();
					main.VisitChildren<BrowseControl>(b => browsers.Add(b));
					Assert.Contains(table.Name, browsers.Select(b => b.TblSchema.Name));
				}
				var overview = browsers.Single(b => b.TblSchema == dsMB.Schema.T.AttentionStatus);
				Assert.Equal(new[] { user }, Listed(overview));
			}
			finally {
				CloseWindows(app);
			}
		}
	}
}
