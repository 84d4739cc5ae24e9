using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.TelvaLix.Controls;
using Dalsavik.TelvaLix.Database;
using Xunit;

namespace Dalsavik.Tests
{
	/// <summary>Help: each help topic the built code names has its page in Help/ beside the program, where HelpUsingFolderOfHtml looks.</summary>
	public class HelpTests : IClassFixture<SqlServerStandInFixture>
	{
		readonly SqlServerStandInFixture Fixture;
		public HelpTests(SqlServerStandInFixture fixture)
		{
			Fixture = fixture;
		}
		[UIFact]
		public void EveryNamedHelpTopicShipsInTheOutput()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "TelvaLix.slnx")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			var topics = Directory.GetDirectories(root, "0*").Where(part => Directory.GetFiles(part, "*.csproj").Any()).SelectMany(part => {
				string removed = File.ReadAllText(Directory.GetFiles(part, "*.csproj").Single());
				return Directory.GetFiles(Path.Combine(part, "src"), "*.cs", SearchOption.AllDirectories)
					.Where(f => !f.Contains("OlderVersions") && !removed.Contains("\"src/" + Path.GetFileName(f) + "\""))
					.SelectMany(f => Regex.Matches(File.ReadAllText(f), @"HelpTopicKey\s*\(""([^""]+)""\)").Cast<Match>().Select(m => m.Groups[1].Value));
			}).Distinct().ToList();
			Assert.Contains("TableOfContents", topics);
			Assert.DoesNotContain(topics, t => !File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", t + ".htm")));
		}

		/// <summary>
		/// A new organization's main window, its database opened and its user identified as Open does past the licence check.
		/// </summary>
		class MainWindow : TelvaLixApplication
		{
			public MainWindow(MB3Client.MBConnectionDefinition connection) : base(Modes[0], true, "Org", connection) { }
			public Dalsavik.Libraries.XAF.UI.MSWindows.Form Open()
			{
				var db = OpenDatabase();
				((ApplicationWithSingleDatabaseConnection)GetInterface<IApplicationWithSingleDatabaseConnection>()).InitializeUserId();
				return CreateMainForm(db);
			}
		}
		// F1 (and the status bar's Help) in the main window showing Contacts > Postal Address, and in its New Postal Address editor, asks for the
		// screen's topic, whose page ships.
		[UIFact]
		public void MainWindowAndEditorTopicsHavePages()
		{
			Dalsavik.Libraries.Application.SetApplicationObject(new Dalsavik.TelvaLix.TelvaLix.PickOrganizationApplication());
			var connection = new MB3Client.MBConnectionDefinition(DatabaseEnums.ApplicationModeID.Normal, false, "127.0.0.1," + Fixture.Port, "Org" + Guid.NewGuid().ToString("N"), new AuthenticationCredentials(AuthenticationMethod.SQLPassword, "sa", "pw"));
			SqlServerStandInFixture.CreateOrganization(connection).CloseDatabase();
			Fixture.AddUser(connection.DBName);
			var app = new MainWindow(connection);
			Dalsavik.Libraries.Application.SetApplicationObject(app);
			SettableFeatureGroup.SetAllDisabled();
			TelvaLixApplication.Modes[0].ModeGroup.SetEnabled(true);
			xyzzy.CoreLicenseGroup.SetEnabled(true);
			var main = app.Open();
			try {
				main.Show();
				TreeViewMenu tree = null;
				main.VisitChildren<TreeViewMenu>(t => tree = t);
				TreeViewManager.Node node = tree.RootNode;
				foreach (var text in new[] { "Contacts", "Postal Address" })
					node = Enumerable.Range(0, node.Count).Select(i => (TreeViewMenu.Node)node[i]).Single(n => n.Text == text);
				tree.SelectMatchingCommand((TreeViewMenu.Node)node);
				app.GetInterface<IIdleCallback>().ProcessCallbacks();
				Assert.Equal("Browse.Postal Address", main.GetHelpContext());
				BrowseControl browser = null;
				main.VisitChildren<BrowseControl>(b => browser = b.Visible && browser == null ? b : browser);
				browser.BrowserLogic.Commands.Nodes.Single(n => n.Caption.IdentifyingName == "New Postal Address").ContextFreeCommand.Execute();
				var editor = System.Windows.Forms.Application.OpenForms.OfType<Dalsavik.Libraries.XAF.UI.MSWindows.Form>().Single(f => f.Proxy is EditForm);
				Assert.Equal("Edit.Postal Address", editor.GetHelpContext());
				((EditForm)editor.Proxy).CloseForm(UIDialogResult.Cancel);
				Assert.All(new[] { "Browse.Postal Address", "Edit.Postal Address" }, t => Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", t + ".htm"))));
			}
			finally {
				main.Close();
				System.Windows.Forms.Application.DoEvents(); // the last form closed asks the message loop to end: take that here, where no loop runs
				SettableFeatureGroup.SetAllDisabled();
			}
		}
	}
}
