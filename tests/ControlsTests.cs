using System.Linq;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.TelvaLix.Controls;
using Xunit;

namespace Dalsavik.Tests
{
	public class ControlsTests
	{
		class TestApplication : Dalsavik.Libraries.Application
		{
			protected override void CreateUIFactory() { }
		}
		public ControlsTests()
		{
			if (Dalsavik.Libraries.Application.Instance == null)
				new TestApplication();
			if (Dalsavik.Libraries.Application.Instance.QueryInterface<ITblDrivenApplication>() == null)
				new ApplicationTblDefaultsUsingWindows(Dalsavik.Libraries.Application.Instance, new ETbl(), null, null, null, null);
		}

		// An organization in Administration mode with no licence: the administration screens build and show; the news page
		// (TelvaLix mode) and the accounting transactions (Accounting licence) stay hidden.
		[Fact]
		public void AdministrationModeShowsTheAdministrationScreens()
		{
			SettableFeatureGroup.SetAllDisabled();
			xyzzy.AdministrationModeGroup.SetEnabled(true);
			try {
				var admin = new[] { TIGeneralMB3.CompanyInformationTblCreator, TIGeneralMB3.AdministrationTblCreator, TIGeneralMB3.SettingsTblCreator,
					TIGeneralMB3.UserMessageKeyWithEditAbilityTblCreator, TIGeneralMB3.UserMessageKeyPickerTblCreator, TIGeneralMB3.DatabaseManagementTblCreator };
				Assert.All(admin, c => Assert.Equal(Tbl.Visibilities.Visible, c.Tbl.Visibility));
				Assert.Equal(Tbl.Visibilities.Hidden, TIGeneralMB3.NewsPanelTblCreator.Tbl.Visibility);
				xyzzy.TelvaLixModeGroup.SetEnabled(true);
				Assert.Equal(Tbl.Visibilities.Visible, TIGeneralMB3.NewsPanelTblCreator.Tbl.Visibility);
			} finally {
				SettableFeatureGroup.SetAllDisabled();
			}
		}
	}
}
