using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIGeneralMB3 {
		internal static readonly DelayedCreateTbl TelvaLixOverviewTblCreator = new DelayedCreateTbl(() => new DelayedTbls().TelvaLixOverviewTbl());
		static MenuDef Group([Invariant]string id, [Invariant]string name, params MenuDef[] nodes) {
			var all = new System.Collections.Generic.List<MenuDef>(nodes);
			AddWorkOrderNodes(name, all);
			AddReportNodes(name, all);
			return new MenuDef(id, KB.K(name), all.ToArray());
		}
		/// <summary>
		/// Add the nodes that the work order screens (TIWorkOrder, TelvaLixMainMenu.cs) and the reports (TIReports.MainMenu.cs) give a feature group.
		/// </summary>
		static partial void AddWorkOrderNodes(string group, System.Collections.Generic.List<MenuDef> nodes);
		static partial void AddReportNodes(string group, System.Collections.Generic.List<MenuDef> nodes);
		/// <summary>
		/// The tree of an opened organization's main window: one node per screen or report that TelvaLix defines, under the
		/// feature group that names it. Each node (and a group whose nodes all hide) shows only while its feature group
		/// (set by the application mode and the licences) is enabled. A group with no screen or report is left out.
		/// </summary>
		public static MenuDef[] TelvaLixMainMenu() {
			TIGeneralMB3 defs = new TIGeneralMB3();
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(new MenuDef[] {
				Group("93a35cc9-7534-4c3b-810f-94861b3c3a22", "Overview",
					new BrowseMenuDef("115529da-5fe7-4dbe-8530-aeb26ca24c50", KB.TOi(TId.TelvaLixOverview), TelvaLixOverviewTblCreator, TelvaLixModeGroup),
					new BrowseMenuDef("cc930958-057b-4d4d-a320-c7b9c427033c", KB.TOi(TId.MyAssignmentOverview), AssignmentStatusTblCreator, AssignmentsGroup)),
				Group("0db6b0cc-0abc-4f3f-aff8-b60f28c4e649", "Requests"),
				Group("b544f71c-8191-4a2e-91b2-f8a77de309cc", "Work Orders"),
				Group("9f26f4b6-35d9-4a81-a19a-2f985f437864", "Units", defs.UnitsMenuNodes()),
				Group("9340a118-0785-47ca-b352-ddd4cd39a187", "Scheduled Maintenance"),
				Group("e581ccf5-b14a-417b-a08f-a973de0ae136", "Inventory"),
				Group("51ccdc23-d0b7-40a8-900a-7e0f20fef31b", "Purchasing"),
				Group("85ffd5d9-5e25-4a11-837a-1d193f333ffa", "Resources"),
				Group("c4872836-2513-4080-953d-50c8442c79a4", "Accounting"),
				Group("438cc0be-a3eb-42f5-9f21-061dc2f89f53", "Contacts", defs.ContactsMenuNodes()),
				Group("2dc07cf8-d8a0-4b15-aef0-bf8ab4c82c33", "Coding Definitions"),
				Group("5e0d2c7a-0f53-4f0e-9a36-7d1b2a4c8e11", "Administration", defs.AdministrationMenuNodes())
			}, g => g.subMenu.Length > 0));
		}
		internal MenuDef[] UnitsMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("75a82424-1cde-48c9-94b5-b8d0d12bfef1", KB.TOi(TId.SubLocation), new DelayedCreateTbl(GetLocationTbl), LocationGroup)
			};
		}
		internal MenuDef[] ContactsMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("aa64931d-a480-4305-86ce-653aefc7955e", KB.TOi(TId.PostalAddress), new DelayedCreateTbl(EditablePostalAddressTable), LocationGroup)
			};
		}
		internal MenuDef[] AdministrationMenuNodes() {
			return new MenuDef[] {
				new BrowseMenuDef("9ef5a4f6-8bc9-4e67-8fe8-87d2d8aa925e", KB.TOi(TId.CompanyInformation), CompanyInformationTblCreator, AdminGroup),
				new BrowseMenuDef("9fdce5b0-ac47-4351-847a-0ad3720a306f", KB.TOi(TId.Settings), SettingsTblCreator, AdminGroup),
				new BrowseMenuDef("0d25b665-5e24-4c15-9250-89f978b53759", KB.K("User Messages"), UserMessageKeyWithEditAbilityTblCreator, AdminGroup),
				new BrowseMenuDef("6f1e3d8b-1a64-4a1f-8b47-8e2c3b5d9f22", KB.TOi(TId.DatabaseManagement), DatabaseManagementTblCreator, AdminGroup,
					new BrowseMenuDef("3c8d2f61-5b0e-4e7a-9d24-6a1f0e8b7c35", KB.TOi(TId.Backup), new DelayedCreateTbl(BackupTbl), AdminGroup)),
				new BrowseMenuDef("7a2f4e9c-2b75-4b20-9c58-9f3d4c6ea033", KB.TOi(TId.Session), new DelayedCreateTbl(SessionTables), SessionsGroup)
			};
		}
	}
}
