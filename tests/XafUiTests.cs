using System;
using System.Globalization;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;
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
		/// <summary>
		/// A date and time field's drop-down: its calendar draws the month's days, and its date line (a text box) and its group boxes'
		/// captions (each drawn 8 pixels in from the box's sides) are as wide as their text.
		/// </summary>
		[UIFact]
		public void DateDropDownDrawsItsDaysAndFitsItsCaptionsAndDateLine()
		{
			var app = OrganizationWindowTests.NewOrganizationApplication();
			UIFactory ui = app.GetInterface<UIFactory>();
			var date = (DateTimeComboPicker)ui.CreateDateTimePicker(DateTimeTypeInfo.NonNullableHHMMEpsilon, null, null);
			UIPanel panel = ui.CreatePanel();
			PanelHelper.SetupLeftColumnPanel(panel);
			panel.Add(date);
			var window = (WinForms.Form)ui.CreateForm(panel).RawUIObject;
			window.Show();
			app.GetInterface<IIdleCallback>().ProcessCallbacks();
			try {
				// The 1st is selected, so the lower half of the calendar holds only day numbers (rows from the 8th on).
				date.Value = new DateTime(2026, 12, 1, 1, 39, 0);
				date.ShowSlave();
				app.GetInterface<IIdleCallback>().ProcessCallbacks();
				foreach (WinForms.Form f in WinForms.Application.OpenForms)
					if (f != window && f.Visible)
						using (var g = f.CreateGraphics())
							foreach (WinForms.Control c in StartFormTests.All(f))
								if (c is WinForms.TextBox || c is WinForms.GroupBox) {
									int need = (int)Math.Ceiling(g.MeasureString(c.Text, c.Font).Width) + (c is WinForms.GroupBox ? 16 : 0);
									Assert.True(need <= c.Width, $"'{c.Text}' needs {need} pixels and has {c.Width}");
								}
								else if (c is WinForms.MonthCalendar calendar)
									using (var drawn = new System.Drawing.Bitmap(calendar.Width, calendar.Height)) {
										calendar.DrawToBitmap(drawn, new System.Drawing.Rectangle(0, 0, calendar.Width, calendar.Height));
										int dark = 0;
										for (int y = calendar.Height / 2; y < calendar.Height; ++y)
											for (int x = 0; x < calendar.Width; ++x) {
												var p = drawn.GetPixel(x, y);
												if (p.R < 100 && p.G < 100 && p.B < 100)
													++dark;
											}
										Assert.True(dark > 100, $"the calendar's days are not drawn ({dark} dark pixels)");
									}
				date.CancelSlave();
			}
			finally {
				window.Close();
			}
		}
		/// <summary>
		/// A group of entries that are all disabled is disabled, with each entry's tip.
		/// </summary>
		[UIFact]
		public void AGroupOfDisabledEntriesIsDisabled()
		{
			OrganizationWindowTests.NewOrganizationApplication();
			var group = new MultiDisablerIfAnyEnabled(new SettableDisablerProperties(null, GeneralKeyBuilder.T("No right"), false), new SettableDisablerProperties(null, GeneralKeyBuilder.T("Not personal"), false));
			Assert.False(group.Enabled);
			Assert.NotNull(group.Tip);
		}
		/// <summary>
		/// AddAllFrom takes every item of the other menu, into a context menu and into a submenu.
		/// </summary>
		[UIFact]
		public void AddAllFromTakesEveryItemOfTheOtherMenu()
		{
			OrganizationWindowTests.NewOrganizationApplication();
			var from = new ContextMenu();
			from.Add(new MenuItem(GeneralKeyBuilder.T("One")));
			from.Add(new MenuItem(GeneralKeyBuilder.T("Two")));
			from.Add(new MenuItem(GeneralKeyBuilder.T("Three")));
			var menu = new ContextMenu();
			menu.AddAllFrom(from);
			Assert.Equal(3u, menu.Count);
			var sub = new SubMenuItem(GeneralKeyBuilder.T("Sub"));
			sub.AddAllFrom(menu);
			Assert.Equal(3u, sub.Count);
		}
		/// <summary>
		/// A main menu copies a menu strip's items as classic items.
		/// </summary>
		[UIFact]
		public void AMainMenuCopiesAStripsItems()
		{
			OrganizationWindowTests.NewOrganizationApplication();
			var strip = new MenuStrip(new ToolStripMenuItem(GeneralKeyBuilder.T("One"), null), new ToolStripMenuItem(GeneralKeyBuilder.T("Two"), null));
			var menu = new MainMenu();
			menu.CopyAllFromAsToolStripMenuItem(strip);
			Assert.Equal(2u, menu.Count);
			Assert.IsType<MenuItem>(menu[1]);
		}
		/// <summary>
		/// An arranger with no Justification puts a child without baseline that is smaller than its space at the start.
		/// </summary>
		[Fact]
		public void AnArrangerWithNoJustificationPutsASmallChildAtTheStart()
		{
			var arranger = new JustifyingOneDimensionalArranger();
			var place = arranger.CalculateChildArrangement(100, new[] { new OneDimensionalArrangerInformation(30u) });
			Assert.Equal(0, (int)place[0]);
			Assert.Equal(30, (int)place[1]);
		}
		/// <summary>
		/// A series added after rows exist starts with each row's abscissa: a string abscissa as the point's axis label.
		/// </summary>
		[UIFact]
		public void ASeriesAddedAfterRowsTakesTheirAbscissa()
		{
			OrganizationWindowTests.NewOrganizationApplication();
			var chart = new Chart(IntegralTypeInfo.NonNullUniverse, null, false, System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn);
			var count = IntegralTypeInfo.NonNullUniverse.GetTypeFormatter(CultureInfo.InvariantCulture);
			IListColumn month = chart.AddColumn(StringTypeInfo.Universe.GetTypeFormatter(CultureInfo.InvariantCulture));
			IListColumn first = chart.AddColumn(count);
			chart.Append(1);
			month.SetValue("May");
			first.SetValue(3);
			chart.AddColumn(count);
			Assert.Equal("May", chart.Series[1].Points[0].AxisLabel);
		}
		/// <summary>
		/// Asking for a system bitmap with its background made transparent leaves the plain bitmap, which the cache keeps, opaque.
		/// </summary>
		[UIFact]
		public void ATransparentSystemBitmapLeavesThePlainOneOpaque()
		{
			OrganizationWindowTests.NewOrganizationApplication();
			const int checkBoxes = 32759;
			Control.GetSystemBitmap(checkBoxes, Control.TrimStyle.Transparency);
			var plain = Control.GetSystemBitmap(checkBoxes, Control.TrimStyle.None);
			for (int y = 0; y < plain.Height; ++y)
				for (int x = 0; x < plain.Width; ++x)
					Assert.Equal(255, plain.GetPixel(x, y).A);
		}
		/// <summary>
		/// A time picker whose precision gives fewer choices than its columns offers each of them: half past with a half-hour
		/// precision, noon with a half-day one.
		/// </summary>
		[UIFact]
		public void ATimePickerOffersEveryChoiceOfItsPrecision()
		{
			OrganizationWindowTests.NewOrganizationApplication();
			foreach (var (precision, time) in new[] { (TimeSpan.FromMinutes(30), new DateTime(2024, 3, 15, 10, 30, 0)), (TimeSpan.FromHours(12), new DateTime(2024, 3, 15, 12, 0, 0)) }) {
				var picker = new DateTimePicker(new DateTimeTypeInfo(precision, null, null, true), null, null);
				picker.Value = time;
				Assert.Equal(time, picker.Value);
			}
		}
		/// <summary>
		/// An HTML display set while its notification is suppressed does not notify.
		/// </summary>
		[UIFact]
		public void AnHtmlDisplayHonoursSuppressNotification()
		{
			OrganizationWindowTests.NewOrganizationApplication();
			IDataControl html = new HtmlDisplay(new HtmlDisplaySettings(null) { ValueIsURI = false });
			int notified = 0;
			html.Notify += () => notified++;
			html.SuppressNotification = true;
			html.Value = "<p>Shown</p>";
			Assert.Equal(0, notified);
		}
	}
}
