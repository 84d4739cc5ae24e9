using Dalsavik.Libraries;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.TelvaLix.Database;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TIGeneralMB3 {
		internal static readonly DelayedCreateTbl TelvaLixOverviewTblCreator = new DelayedCreateTbl(() => new DelayedTbls().TelvaLixOverviewTbl());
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
				new BrowseMenuDef("6f1e3d8b-1a64-4a1f-8b47-8e2c3b5d9f22", KB.TOi(TId.DatabaseManagement), DatabaseManagementTblCreator, AdminGroup),
				new BrowseMenuDef("7a2f4e9c-2b75-4b20-9c58-9f3d4c6ea033", KB.TOi(TId.Session), new DelayedCreateTbl(SessionTables), SessionsGroup),
				new BrowseMenuDef("8b3a5fad-3c86-4c31-ad69-a04e5d7fb144", KB.TOi(TId.ExternalTag), new DelayedCreateTbl(ExternalTagTable))
			};
		}
	}
}
