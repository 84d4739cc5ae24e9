using System.Linq;
using System.Reflection;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Presentation.MSWindows;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Dalsavik.TelvaLix.Controls;
using Xunit;

namespace Dalsavik.Tests
{
	public class ControlsTests
	{
		public ControlsTests()
		{
			OrganizationWindowTests.NewOrganizationApplication();
		}

		static System.Collections.Generic.IEnumerable<string> Shown(System.Collections.Generic.IEnumerable<MenuDef> items, string path)
		{
			foreach (var item in items.Where(i => i.ItemVisible)) {
				string p = path + item.name.IdentifyingName;
				if (item.subMenu == null || item.subMenu.Length == 0)
					yield return p;
				else
					foreach (var s in Shown(item.subMenu, p + "/"))
						yield return s;
			}
		}

		// An organization opened in Administration mode with no licence: the main window's tree has the feature groups that
		// hold screens or reports, and shows only the administration screens that the Administration mode group turns on.
		[UIFact]
		public void MainWindowTreeShowsWhatTheModeTurnsOn()
		{
			SettableFeatureGroup.SetAllDisabled();
			try {
				TelvaLixApplication.Modes[3].ModeGroup.SetEnabled(true);
				var tree = TIGeneralMB3.TelvaLixMainMenu();
				Assert.Equal(new[] { "Overview", "Requests", "Work Orders", "Units", "Scheduled Maintenance", "Inventory", "Purchasing", "Resources", "Accounting", "Contacts", "Coding Definitions", "Administration" }, tree.Select(m => m.name.IdentifyingName));
				Assert.Equal(new[] { "Administration/Company Information", "Administration/Settings", "Administration/User Messages", "Administration/Database Management/Backup" }, Shown(tree, "").ToArray());
			} finally {
				SettableFeatureGroup.SetAllDisabled();
			}
		}

		// An organization in Administration mode with no licence: the administration screens build and show; the news page
		// (TelvaLix mode) and the accounting transactions (Accounting licence) stay hidden.
		[UIFact]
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

		// A report filter's "Is one of" list (a checked drop-down needing at least one entry) that started with none, so with no
		// value: a row ticked, then Escape (CancelSlave, which restores the value it opened with) closes it with nothing ticked.
		[UIFact]
		public void EscapeInACheckedDropDownThatStartedWithNoValueLeavesItEmpty()
		{
			UIFactory ui = Dalsavik.Libraries.Application.Instance.GetInterface<UIFactory>();
			var combo = (CheckedComboBox)ui.CreateList((Dalsavik.Libraries.TypeInfo.TypeInfo)new SetTypeInfo(false, IntegralTypeInfo.NonNullUniverse, 1), null, UIListStyles.Showing | UIListStyles.DisplayMultiValues);
			combo.FontList = new[] { combo.DefaultFont };
			combo.AddColumn(IntegralTypeInfo.NonNullUniverse.GetTypeFormatter(System.Globalization.CultureInfo.InvariantCulture));
			combo.Append(1);
			combo.Append(2);
			UIPanel panel = ui.CreatePanel();
			PanelHelper.SetupLeftColumnPanel(panel);
			panel.Add(combo);
			var window = (System.Windows.Forms.Form)ui.CreateForm(panel).RawUIObject;
			window.Show();
			try {
				Assert.NotNull(combo.ValueStatus);
				combo.ShowSlave();
				var list = (CheckedListBox)typeof(ComboBoxBase).GetProperty("List", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(combo);
				list.SetInvertedListValue(new Set<object> { 2 });
				Assert.Equal(1, System.Convert.ToInt32(((Set<object>)combo.Value).Single()));
				combo.CancelSlave();
				Assert.NotNull(combo.ValueStatus);
				Assert.Equal(2, list.GetInvertedListValue().Count);
			} finally {
				window.Close();
			}
		}
	}
}
