using System;
using System.Drawing;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	/// <summary>
	/// The WinForms web browser as a containable control, set up from (and kept in step with) an HtmlDisplaySettings.
	/// </summary>
	[System.ComponentModel.DesignerCategory("Code")]
	internal class WebBrowser : System.Windows.Forms.WebBrowser, IRawUIObject, IControl {
		public WebBrowser(HtmlDisplaySettings settings) {
			Settings = settings;
			ApplySettings();
			Settings.Notify += ApplySettings;
		}
		protected readonly HtmlDisplaySettings Settings;
		private void ApplySettings() {
			ObjectForScripting = Settings.ObjectForScripting;
			// A null setting leaves the control's own default.
			if (Settings.ScrollBarsEnabled.HasValue)
				ScrollBarsEnabled = Settings.ScrollBarsEnabled.Value;
			if (Settings.SuppressScriptErrors.HasValue)
				ScriptErrorsSuppressed = Settings.SuppressScriptErrors.Value;
			if (Settings.WebBrowserShortcutsEnabled.HasValue)
				WebBrowserShortcutsEnabled = Settings.WebBrowserShortcutsEnabled.Value;
			if (Settings.IsWebBrowserContextMenuEnabled.HasValue)
				IsWebBrowserContextMenuEnabled = Settings.IsWebBrowserContextMenuEnabled.Value;
		}
		protected override void Dispose(bool disposing) {
			if (disposing)
				Settings.Notify -= ApplySettings;
			base.Dispose(disposing);
		}
		private class WebBrowserArranger : MSWindowsHelper {
			public WebBrowserArranger(WebBrowser control) : base(control) {
			}
			protected override ArrangerInformation CalculateArrangerInformation() {
				// A page has no size of its own: it takes what the container gives it.
				return new ArrangerInformation(Size.Empty, new Size(300, 200), new Size(int.MaxValue, int.MaxValue));
			}
		}
		public Arrangeable Arranger {
			get {
				if (pArranger == null)
					pArranger = new WebBrowserArranger(this);
				return pArranger;
			}
		}
		private WebBrowserArranger pArranger;
		public new IContainer Parent {
			get {
				return base.Parent as IContainer;
			}
		}
		public IRawUIObject RawUIObject {
			get {
				return this;
			}
		}
		public UIForm ContainingForm {
			get {
				return FindForm() as UIForm;
			}
		}
		public IDisablerProperties DisablerProperties {
			get {
				return null;
			}
		}
		protected override void OnParentChanged(EventArgs e) {
			base.OnParentChanged(e);
			OnParentStyleChanged();
		}
		public void OnParentStyleChanged() {
			netStyle = Control.CalculateNetStyle(this);
		}
		public Style.IStyle NetStyle {
			get {
				return netStyle;
			}
		}
		private Style.IStyle netStyle;
		public Style.IStyle Style {
			get {
				return localStyle;
			}
			set {
				localStyle = value;
				OnParentStyleChanged();
			}
		}
		private Style.IStyle localStyle;
		public string StyleFacet {
			[return: Invariant]
			get {
				return "WebBrowser.Control";
			}
		}
	}
}
