using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Licensing;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Database;
using Licenses = Dalsavik.TelvaLix.Database.Licensing;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The application of an opened maintenance organization: its main window is the TelvaLix tree, shown as the
	/// mode and the organization's licences enable its feature groups.
	/// </summary>
	public class TelvaLixApplication : TblDrivenTelvaLixApplication {
		/// <summary>
		/// A mode an organization can be opened in: its DatabaseEnums.ApplicationModeID and the feature group it turns on.
		/// </summary>
		public class ModeDefinition {
			public readonly int AppMode;
			public readonly Key Hint;
			public readonly SettableFeatureGroup ModeGroup;
			public ModeDefinition(DatabaseEnums.ApplicationModeID appMode, Key hint, SettableFeatureGroup modeGroup) {
				AppMode = (int)appMode;
				Hint = hint;
				ModeGroup = modeGroup;
			}
		}
		/// <summary>
		/// Indexed by DatabaseEnums.ApplicationModeID (Modes[3] is Administration).
		/// </summary>
		public static readonly ModeDefinition[] Modes = {
			new ModeDefinition(DatabaseEnums.ApplicationModeID.Normal, KB.K("Open the selected maintenance organization for maintenance management"), xyzzy.TelvaLixModeGroup),
			new ModeDefinition(DatabaseEnums.ApplicationModeID.Requests, KB.K("Open the selected maintenance organization to enter requests"), xyzzy.RequestsModeGroup),
			new ModeDefinition(DatabaseEnums.ApplicationModeID.Assignments, KB.K("Open the selected maintenance organization to see your assignments"), xyzzy.AssignmentsModeGroup),
			new ModeDefinition(DatabaseEnums.ApplicationModeID.Administration, KB.K("Open the selected maintenance organization to administer it"), xyzzy.AdministrationModeGroup)
		};
		/// <summary>
		/// Which licence turns on which licence feature groups.
		/// </summary>
		static readonly (LicenseDefinition licence, SettableFeatureGroup[] groups)[] LicensedGroups = {
			(Licenses.TelvaLix, new[] { xyzzy.CoreLicenseGroup }),
			(Licenses.WorkOrderLabor, new[] { xyzzy.WorkOrderLaborLicenseGroup }),
			(Licenses.Requests, new[] { xyzzy.RequestsLicenseGroup }),
			(Licenses.Inventory, new[] { xyzzy.InventoryLicenseGroup }),
			(Licenses.ScheduledMaintenance, new[] { xyzzy.ScheduledMaintenanceLicenseGroup }),
			(Licenses.Purchasing, new[] { xyzzy.PurchasingLicenseGroup }),
			(Licenses.Accounting, new[] { xyzzy.AccountingLicenseGroup }),
			(Licenses.Web, new[] { xyzzy.TelvaLixWebLicenseGroup }),
			(Licenses.WebRequests, new[] { xyzzy.WebRequestsLicenseGroup }),
			(Licenses.ServiceAsWindowsService, new[] { xyzzy.TelvaLixServiceAsWindowsServiceLicenseGroup })
		};
		public readonly ModeDefinition Mode;
		public readonly string OrganizationName;
		readonly MB3Client.MBConnectionDefinition Connection;
		readonly ApplicationWithSingleDatabaseConnection DatabaseConnection;

		public static TelvaLixApplication CreateTelvaLixApplication(ModeDefinition mode, bool browsersHavePanel, string organizationName, MB3Client.MBConnectionDefinition connection) {
			return new TelvaLixApplication(mode, browsersHavePanel, organizationName, connection);
		}
		protected TelvaLixApplication(ModeDefinition mode, bool browsersHavePanel, string organizationName, MB3Client.MBConnectionDefinition connection)
			: base(browsersHavePanel) {
			Mode = mode;
			OrganizationName = organizationName;
			Connection = connection;
			// The opening application (the start form's) lends its icon and help.
			new StandardApplicationIdentification(this, "TelvaLix", "TelvaLix");
			new Dalsavik.Libraries.XAF.UI.MSWindows.Application.GUIApplicationIdentification(this, Dalsavik.Libraries.Application.Instance.GetInterface<Dalsavik.Libraries.XAF.UI.MSWindows.Application.IGUIApplicationIdentification>().DefaultFormIcon);
			HelpUsingFolderOfHtml.CopyFromOtherApplication(this, Dalsavik.Libraries.Application.Instance);
			new ApplicationTblDefaultsUsingWindows(this, new ETbl(), new PermissionDisablerManager(), Root.Rights.Table, dsMB.Schema, null);
			new FormsPresentationApplication(this, browsersHavePanel);
			DatabaseConnection = new ApplicationWithSingleDatabaseConnection(this);
			var importExport = new TelvaLixDataImportExport(DatabaseConnection);
			RegisterService<IApplicationDataImportExport>(importExport);
			RegisterService<Dalsavik.Libraries.DBILibrary.IDataImportExport>(importExport);
		}
		protected override void CreateUIFactory() {
			new MSWindowsUIFactory(this);
		}
		/// <summary>
		/// Opens the organization's database, then turns on the mode's group and the groups its licences (checked against
		/// the database) allow; a missing or invalid TelvaLix licence throws.
		/// </summary>
		public override void SetupApplication() {
			MB3Client db = OpenDatabase();
			SetFeatureGroups(db, DatabaseConnection.VersionHandler.GetLicenses(db));
			OpenMainWindow();
		}
		protected MB3Client OpenDatabase() {
			MB3Client db = new MB3Client(Connection);
			DatabaseConnection.SetVersionHandler(MBUpgrader.UpgradeInformation.CheckDBVersion(db, VersionInfo.ProductVersion, new System.Version(1, 0, 1, 0), null, KB.K("TelvaLix").Translate()));
			DatabaseConnection.SetAppAndOrganizationAndSession(OrganizationName, db);
			return db;
		}
		/// <summary>
		/// Behind the licence check: identifies the user (loading the user's permissions) and shows the main window.
		/// </summary>
		protected void OpenMainWindow() {
			DatabaseConnection.InitializeUserId();
			base.SetupApplication();
		}
		internal void SetFeatureGroups(MB3Client db, System.Collections.Generic.IEnumerable<License> licenses) {
			var features = LicensedGroups.Select(l => (ILicenseEnabledFeature)new LicenseEnabledFeatureGroups(new[] { new LicenseRequirement(l.licence) }, l.groups)).ToList();
			features.Add(new LicenseEnabledFeatureGroups(Mode.ModeGroup));
			DatabaseConnection.CheckLicensesAndSetFeatureGroups(new[] { new[] { new LicenseRequirement(Licenses.TelvaLix) } }, features.ToArray(), new Database.Licensing.MBLicensedObjectSet(db), licenses, null, 30);
		}
		/// <summary>
		/// The main window: a DataForm with the TelvaLix tree in a TreeViewExplorer, a browser for each screen and a report viewer for each report.
		/// </summary>
		protected override Dalsavik.Libraries.XAF.UI.MSWindows.Form CreateMainForm(MB3Client db) {
			UIFactory uiFactory = GetInterface<UIFactory>();
			var explorer = new TreeViewExplorer(uiFactory, null, QueryInterface<IApplicationWithCustomizations>());
			explorer.SetTreeViewMenu(item => {
				if (item is BrowseMenuDef browse)
					return new BrowseExplorer(uiFactory, item.Id, db, new SettableValueManager.DefaultProvider(browse.TblCreator.Tbl));
				if (item is Dalsavik.Libraries.Presentation.ReportMenuDef report)
					return new ReportExplorer(uiFactory, item.Id, db, new SettableValueManager.DefaultProvider(report.Tbl), report.UserTip);
				return null;
			}, TIGeneralMB3.TelvaLixMainMenu());
			var form = (Dalsavik.Libraries.XAF.UI.MSWindows.Form)new DataForm(uiFactory, explorer).ContainingForm;
			form.Text = OrganizationName;
			return form;
		}
	}
}
