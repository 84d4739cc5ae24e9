using System;
using System.Globalization;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Xunit;
using WinForms = System.Windows.Forms;

namespace Dalsavik.Tests
{
	/// <summary>
	/// A form built through the WinForms UI factory: a text edit, a date picker and a list, arranged in a panel.
	/// </summary>
	public class XafUiTests
	{
		[UIFact]
		public void FormFromFactoryReadsBackTypedText()
		{
			var app = OrganizationWindowTests.NewOrganizationApplication();
			UIFactory ui = app.GetInterface<UIFactory>();
			UIInputControl text = ui.CreateTextEdit(StringTypeInfo.Universe.GetTypeEditTextHandler(CultureInfo.InvariantCulture), null, null, false, null);
			IInputControl date = ui.CreateDateTimePicker(DateTimeTypeInfo.NonNullableOneDayEpsilon, null, null);
			IListComboDataControl list = ui.CreateList(IntegralTypeInfo.NonNullUniverse, null, UIListStyles.Line | UIListStyles.DisplaySingleSelect, null);
			list.FontList = new[] { list.DefaultFont };
			list.AddColumn(IntegralTypeInfo.NonNullUniverse.GetTypeFormatter(CultureInfo.InvariantCulture));
			UIPanel panel = ui.CreatePanel();
			PanelHelper.SetupLeftColumnPanel(panel);
			panel.Add(text);
			panel.Add(date);
			panel.Add(list);
			UIForm form = ui.CreateForm(panel);
			var window = (WinForms.Form)form.RawUIObject;
			window.Show();
			// The form arranges its contents when the UI is next idle.
			app.GetInterface<IIdleCallback>().ProcessCallbacks();
			try {
				int notified = 0;
				text.Notify += () => notified++;
				((WinForms.TextBox)text.RawUIObject).Text = "typed";
				Assert.Equal("typed", text.Value);
				Assert.True(notified > 0);
				date.Value = new DateTime(2024, 3, 15);
				Assert.Equal(new DateTime(2024, 3, 15), date.Value);
				Assert.Null(date.ValueStatus);
				list.Append(1);
				list.Append(2);
				list.Value = 2;
				Assert.Equal(2, Convert.ToInt32(list.Value));
			}
			finally {
				window.Close();
			}
		}
	}
}
