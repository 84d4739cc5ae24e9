using System.Globalization;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.MSWindows;
using Xunit;

namespace Dalsavik.Tests {
	public class ReportsTests {
		class TestApplication : Application {
			protected override void CreateUIFactory() {
				new MSWindowsUIFactory(this);
			}
		}
		/// <summary>
		/// A value control wrapped with its error icon, as report settings and editors lay out their fields, goes into a panel:
		/// the error provider's own window (Mono adds one beside the control) is left out of the arrangement.
		/// </summary>
		[Fact]
		public void WrappedValueControlGoesIntoAPanel() {
			var previous = Application.Instance;
			var app = new TestApplication();
			Application.SetApplicationObject(app);
			try {
				UIFactory ui = app.GetInterface<UIFactory>();
				UIInputControl text = ui.CreateTextEdit(StringTypeInfo.Universe.GetTypeEditTextHandler(CultureInfo.InvariantCulture), null, null, false, null);
				UIPanel panel = ui.CreatePanel();
				PanelHelper.SetupLeftColumnPanel(panel);
				Assert.Null(Record.Exception(() => panel.Add(ui.WrapFeedbackProvider(text, text))));
			}
			finally {
				Application.SetApplicationObject(previous);
			}
		}
	}
}
