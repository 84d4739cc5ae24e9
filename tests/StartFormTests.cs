using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;
using Dalsavik.TelvaLix.TelvaLix;
using Xunit;
using WinForms = System.Windows.Forms;

namespace Dalsavik.Tests
{
	/// <summary>The start form: "Add Existing Organization" through the organization dialog, then "Remove from list"; "Create New Organization"; "Import TelvaLix 2.9 Organization", then "Open Organization"; "Create Demonstration Organization".</summary>
	public class StartFormTests : IClassFixture<SqlServerStandInFixture>
	{
		readonly SqlServerStandInFixture Fixture;
		public StartFormTests(SqlServerStandInFixture fixture) { Fixture = fixture; }

		internal static IEnumerable<WinForms.Control> All(WinForms.Control c) => c.Controls.Cast<WinForms.Control>().SelectMany(x => new[] { x }.Concat(All(x)));
		static object Invoke(object target, string method, params object[] args) => target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

		MB3Client.MBConnectionDefinition Connection(string dbName) => new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "127.0.0.1," + Fixture.Port, dbName,
			new Dalsavik.Libraries.DBILibrary.AuthenticationCredentials(Dalsavik.Libraries.DBILibrary.AuthenticationMethod.SQLPassword, "sa", "pw"));
		static object Organization(string name, MB3Client.MBConnectionDefinition connection) => typeof(PickOrganizationMainForm.PickOrganizationControl).GetNestedType("NamedOrganization", BindingFlags.NonPublic)
			.GetConstructor(new[] { typeof(string), typeof(MB3Client.MBConnectionDefinition) }).Invoke(new object[] { name, connection });

		/// <summary>A start form on a fresh saved-organization list (kept under the user's application data folder).</summary>
		PickOrganizationMainForm NewStartForm()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "startform-" + Guid.NewGuid().ToString("N")));
			Dalsavik.Libraries.Application.SetApplicationObject(new PickOrganizationApplication());
			return Shown(new PickOrganizationMainForm());
		}
		/// <summary>The start form on the screen, as the program shows it: its dialogs close while it stays visible.</summary>
		static PickOrganizationMainForm Shown(PickOrganizationMainForm form)
		{
			form.ShowForm();
			return form;
		}
		/// <summary>Runs the start form's command, filling in its modal organization dialog (server, database, organization boxes top down) and pressing OK.</summary>
		static void RunDialog(PickOrganizationMainForm form, string command, params string[] values)
		{
			EventHandler fill = null;
			var thread = System.Threading.Thread.CurrentThread;
			fill = (s, e) => {
				// Mono raises Idle in a progress window's thread too.
				if (System.Threading.Thread.CurrentThread != thread)
					return;
				var dialog = WinForms.Application.OpenForms.OfType<OrganizationEditForm>().FirstOrDefault();
				if (dialog == null)
					return;
				WinForms.Application.Idle -= fill;
				var boxes = All(dialog).OfType<WinForms.TextBox>().OrderBy(b => b.PointToScreen(System.Drawing.Point.Empty).Y).ToList();
				for (int i = 0; i < values.Length; i++)
					if (values[i] != null)
						boxes[i].Text = values[i];
				((WinForms.Form)dialog).AcceptButton.PerformClick();
			};
			WinForms.Application.Idle += fill;
			Invoke(form.Contents, command);
			WinForms.Application.Idle -= fill;
		}

		[UIFact]
		public void AddThenRemoveOrganization()
		{
			var form = NewStartForm();
			try {
				RunDialog(form, "AddNew_Click", "127.0.0.1," + Fixture.Port, "PlantOne", "Plant One");
				var saved = new MB3Client.SavedConnectionDefinitions();
				string name = saved.GetConnectionNames().Single();
				var definition = saved.Load(name, out string displayName);
				Assert.Equal("Plant One", displayName);
				Assert.Equal("PlantOne", definition.DBName);
				// Added entries become the start default.
				Assert.True(saved.IsPreferredOrganizationName(name));

				Invoke(form.Contents, "Delete_Click");
				Assert.Empty(new MB3Client.SavedConnectionDefinitions().GetConnectionNames());
			}
			finally {
				form.Dispose();
			}
		}

		/// <summary>The dialog shows no credentials: editing an organization keeps the SQL login it was saved with, and a new one after it gets none.</summary>
		[UIFact]
		public void EditingAnOrganizationKeepsItsLogin()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "startform-" + Guid.NewGuid().ToString("N")));
			Dalsavik.Libraries.Application.SetApplicationObject(new PickOrganizationApplication());
			new MB3Client.SavedConnectionDefinitions().Save(Guid.NewGuid().ToString(), new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "127.0.0.1," + Fixture.Port, "PlantOne",
				new Dalsavik.Libraries.DBILibrary.AuthenticationCredentials(Dalsavik.Libraries.DBILibrary.AuthenticationMethod.SQLPassword, "sa", "pw")), "Plant One");
			var form = Shown(new PickOrganizationMainForm());
			try {
				RunDialog(form, "EditCurrentOrganization", null, null, "Plant Two");
				var saved = new MB3Client.SavedConnectionDefinitions();
				var definition = saved.Load(saved.GetConnectionNames().Single(), out string displayName);
				Assert.Equal("Plant Two", displayName);
				Assert.Equal(Dalsavik.Libraries.DBILibrary.AuthenticationMethod.SQLPassword, definition.DBCredentials.Type);
				Assert.Equal("sa", definition.DBCredentials.Username);
				// The next new organization does not carry that login.
				RunDialog(form, "AddNew_Click", null, "PlantThree", "Plant Three");
				saved = new MB3Client.SavedConnectionDefinitions();
				Assert.Equal(Dalsavik.Libraries.DBILibrary.AuthenticationMethod.WindowsAuthentication, saved.GetConnectionNames().Select(n => saved.Load(n, out displayName)).Single(d => d.DBName == "PlantThree").DBCredentials.Type);
			}
			finally {
				form.Dispose();
			}
		}

		/// <summary>"Create New Organization" as its dialog saves it, with Windows authentication: the organization database is made with its
		/// starting data, saved in the list and opened, as far as the licence check.</summary>
		[UIFact]
		public void CreateNewOrganizationWithWindowsAuthentication()
		{
			Fixture.AllowWindowsAuthentication();
			var form = NewStartForm();
			try {
				string dbName = "Plant" + Guid.NewGuid().ToString("N");
				var e = Assert.Throws<TargetInvocationException>(() => RunDialog(form, "Create_Click", "127.0.0.1," + Fixture.Port, dbName, "Plant Four"));
				Assert.Contains("licen", Dalsavik.Libraries.Exception.FullMessage(e.InnerException, false), StringComparison.OrdinalIgnoreCase);
				var saved = new MB3Client.SavedConnectionDefinitions();
				var definition = saved.Load(saved.GetConnectionNames().Single(), out string displayName);
				Assert.Equal("Plant Four|" + dbName + "|WindowsAuthentication", displayName + "|" + definition.DBName + "|" + definition.DBCredentials.Type);
				using (var c = Fixture.Open(dbName))
				using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT dbo._vgetOrganizationName()", c))
					Assert.Equal("Plant Four", cmd.ExecuteScalar());
			}
			finally {
				form.Dispose();
			}
		}

		/// <summary>The import the start form runs once its dialog is filled in: a new organization database on the server, loaded from the 2.9 export.</summary>
		[UIFact]
		public void Import29OrganizationCreatesTheDatabaseFromTheExport()
		{
			string export = Path.Combine(Path.GetTempPath(), "mb29-" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(export, @"<?xml version=""1.0"" encoding=""utf-8""?>
<MB29>
	<Contacts><RECNO>1</RECNO><KEY>1</KEY><CODE>Ann</CODE><BTEL>555-0101</BTEL><HIDDEN>false</HIDDEN></Contacts>
	<Contacts><RECNO>2</RECNO><KEY>2</KEY><CODE>Bob</CODE><HIDDEN>true</HIDDEN></Contacts>
	<Priorities><RECNO>1</RECNO><CODE>HIGH</CODE><DESC>Urgent</DESC></Priorities>
</MB29>");
			var form = NewStartForm();
			try {
				string dbName = "Import" + Guid.NewGuid().ToString("N");
				var connection = Connection(dbName);
				Invoke(form.Contents, "CreateImport29Organization", Organization("Imported", connection), export);
				using (var c = Fixture.Open(dbName))
				using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT Code, BusinessPhone, CASE WHEN Hidden IS NULL THEN 1 ELSE 0 END FROM Contact ORDER BY Code", c))
				using (var r = cmd.ExecuteReader()) {
					var rows = new List<string>();
					while (r.Read())
						rows.Add(r[0] + "|" + r[1] + "|" + r[2]);
					Assert.Equal(new[] { "Ann|555-0101|1", "Bob||0" }, rows);
				}
				using (var c = Fixture.Open(dbName))
				using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT Code, [Rank] FROM WorkOrderPriority", c))
				using (var r = cmd.ExecuteReader()) {
					Assert.True(r.Read());
					Assert.Equal("HIGH|1", r[0] + "|" + r[1]);
				}
				// The scratch database the export was loaded into is dropped.
				using (var c = Fixture.Open("master"))
				using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT COUNT(*) FROM sysdatabases WHERE name = '#" + dbName + "ImportData'", c))
					Assert.Equal(0, cmd.ExecuteScalar());
				// The new organization holds a value for each required variable, and the New request state that new requests' histories default to.
				var db = new MB3Client(connection);
				try {
					using (var ds = new dsMB(db)) {
						db.ViewAdditionalVariables(ds, dsMB.Schema.V.ReportFont, dsMB.Schema.V.ReportFontFixedWidth, dsMB.Schema.V.ReportFontSize, dsMB.Schema.V.ReportFontSizeFixedWidth,
							dsMB.Schema.V.WRSequence, dsMB.Schema.V.WRSequenceFormat, dsMB.Schema.V.WOSequenceFormat, dsMB.Schema.V.POSequenceFormat, dsMB.Schema.V.MinMBAppVersion, dsMB.Schema.V.PmGenerateInterval);
						Assert.Equal(new object[] { "Verdana", "Courier New", 8, 8, 1L, "WR{0:0000}", "WO{0:0000}", "PO{0:0000}", "0.0.0.0", TimeSpan.Zero },
							new object[] { ds.V.ReportFont.Value, ds.V.ReportFontFixedWidth.Value, ds.V.ReportFontSize.Value, ds.V.ReportFontSizeFixedWidth.Value, ds.V.WRSequence.Value,
								ds.V.WRSequenceFormat.Value, ds.V.WOSequenceFormat.Value, ds.V.POSequenceFormat.Value, ds.V.MinMBAppVersion.Value, ds.V.PmGenerateInterval.Value });
						var history = db.EditSingleRow(ds, dsMB.Schema.T.RequestStateHistory.Default, null);
						db.ViewAdditionalRows(ds, dsMB.Schema.T.RequestState);
						var state = ds.T.RequestState.Rows.Cast<dsMB.RequestStateRow>().Single();
						Assert.Equal(state.F.Id, dsMB.Schema.T.RequestStateHistory.Default.Columns["RequestStateID"][history]);
						Assert.Equal("New", state.F.Code.Translate());
						Assert.True(state.F.FilterAsNew);
					}
				}
				finally {
					db.CloseDatabase();
				}
				// "Open Organization" on it: the organization opens on the server and passes the version check; with no licence
				// in the new database the licence check stops it.
				new MB3Client.SavedConnectionDefinitions().Save(Guid.NewGuid().ToString(), connection, "Imported");
				var opening = new PickOrganizationMainForm();
				try {
					opening.Contents.GetType().GetMethod("Open_Click", BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(opening.Contents, null);
					Assert.Fail("opened without a licence");
				}
				catch (TargetInvocationException e) {
					Assert.Contains("licen", Dalsavik.Libraries.Exception.FullMessage(e.InnerException, false), StringComparison.OrdinalIgnoreCase);
				}
				finally {
					opening.Dispose();
				}
			}
			finally {
				form.Dispose();
				File.Delete(export);
			}
		}

		/// <summary>"Create Demonstration Organization" once its dialog is filled in: the new database is made, then its placeholder licence keys are
		/// refused (no key is read here), so no licence row is stored.</summary>
		[UIFact]
		public void DemonstrationOrganizationIsRefusedAtItsLicenceKeys()
		{
			var form = NewStartForm();
			try {
				string dbName = "Demo" + Guid.NewGuid().ToString("N");
				var e = Assert.Throws<TargetInvocationException>(() => Invoke(form.Contents, "CreateDemonstration", Organization("Demo", Connection(dbName)), null));
				Assert.Equal("License key 'LICENSE-KEY-PLACEHOLDER-1' cannot be read", e.InnerException.InnerException.Message);
				using (var c = Fixture.Open(dbName))
				using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT COUNT(*) FROM License", c))
					Assert.Equal(0, Convert.ToInt32(cmd.ExecuteScalar()));
			}
			finally {
				form.Dispose();
			}
		}

		/// <summary>An export that does not parse: the load fails and drops the scratch database it made (left, it would stop the next import).</summary>
		[UIFact]
		public void AFailedLoadDropsTheScratchDatabase()
		{
			Dalsavik.Libraries.Application.SetApplicationObject(new PickOrganizationApplication());
			string scratch = "#Import" + Guid.NewGuid().ToString("N") + "ImportData";
			var converter = new Dalsavik.TelvaLix.MB29Conversion.MBConverter(new Dalsavik.Libraries.DBILibrary.MSSql.SqlClient.Connection("127.0.0.1," + Fixture.Port, "Unused", null,
				new Dalsavik.Libraries.DBILibrary.AuthenticationCredentials(Dalsavik.Libraries.DBILibrary.AuthenticationMethod.SQLPassword, "sa", "pw")), scratch, "Unused");
			Assert.Throws<System.Xml.XmlException>(() => converter.Load29XMLData(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("<MB29><Contacts></MB29>")), null));
			using (var c = Fixture.Open("master"))
			using (var cmd = new System.Data.SqlClient.SqlCommand("SELECT COUNT(*) FROM sysdatabases WHERE name = '" + scratch + "'", c))
				Assert.Equal(0, cmd.ExecuteScalar());
		}
	}
}
