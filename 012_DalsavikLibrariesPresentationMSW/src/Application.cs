using System;

using Dalsavik.Libraries.Diagnostics;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public abstract class Application : Dalsavik.Libraries.XAF.UI.MSWindows.Application {
		/// <summary>
		/// Narrows the shared singleton; this throws an invalid cast if the running application
		/// object does not derive from this class.
		/// </summary>
		public new static Application Instance { get { return (Application)Dalsavik.Libraries.Application.Instance; } }

		/// <summary>
		/// Notified whenever the BrowsersHavePanel property is set
		/// </summary>
		public Dalsavik.Libraries.DataFlow.Notification BrowsersHavePanelChanged;

		/// <param name="browsersHavePanel">If true, a Panel is added to the left of the browser at the start of layout (may be changed by deriviates by setting the BrowsersHavePanel property)</param>
		protected Application(bool browsersHavePanel = true) {
			// Goes through the property setter, so BrowsersHavePanelChanged is raised here too,
			// though only if a handler was attached before the base constructor finished.
			BrowsersHavePanel = browsersHavePanel;
		}

		/// <summary>
		/// Determines if a Panel is added to the left of the browser at the start of layout
		/// </summary>
		private bool pBrowsersHavePanel;
		/// <summary>
		/// Determines if a Panel is added to the left of the browser at the start of layout (may be changed during execution)
		/// </summary>
		public bool BrowsersHavePanel {
			get { return pBrowsersHavePanel; }
			set {
				pBrowsersHavePanel = value;
				if (BrowsersHavePanelChanged != null)
					BrowsersHavePanelChanged();
			}
		}
		/// <summary>
		/// Determines if the Debug panel can be used to access the desired debugging output (general, database, ... )
		/// </summary>
		static bool showDebug;
		/// <summary>
		/// Determines if the Debug panel can be used to access the desired debugging output (general, database, ... )
		/// </summary>
		public static bool ShowDebug {
			get { return showDebug; }
			set { showDebug = value; }
		}
		public override IDebugOutput DebugProvider {
			get {
				return base.DebugProvider;
			}
		}
		/// <summary>
		/// Errors and information share one message window; only the caption key and the
		/// information flag differ.
		/// </summary>
		public override void DisplayError(System.Exception m) {
			CommonDisplayMessageForm(KB.K("Error"), m, false);
		}
		public override void DisplayInfo(System.Exception m) {
			CommonDisplayMessageForm(KB.K("Information"), m, true);
		}
		private void CommonDisplayMessageForm(Key caption, System.Exception m, bool informationDisplay) {
			// The form is disposed when the modal dialog returns, so nothing from it may be used
			// after ShowDialog.
			using (DisplayMessageForm f = new DisplayMessageForm(new DisplayErrorControl(GetInterface<Dalsavik.Libraries.XAF.UI.UIFactory>(), m, informationDisplay))) {
				string s = GetInterface<IIdentification>().ProductDisplayIdentifier;
				// Caption is the product identifier followed by the translated kind, e.g. "Product
				// Error".
				f.Text = Strings.IFormat("{0} {1}", s, caption.Translate());
				f.ShowDialog();
			}
		}
		private class DisplayMessageForm : TblForm {
			private System.Windows.Forms.Control makeActiveControl;
			public DisplayMessageForm(DisplayErrorControl c)
				: base((Dalsavik.Libraries.XAF.UI.MSWindows.Panel)c.RawUIObject) {
				// The control's preferred focus is captured now because the form only applies it
				// in OnShown, once the window exists.
				makeActiveControl = (System.Windows.Forms.Control)c.ActiveControl;
			}
			protected override void OnShown(EventArgs e) {
				base.OnShown(e);
				// Restores focus after base.OnShown; setting it earlier would be overridden by the
				// default focus of the form.
				ActiveControl = makeActiveControl;
			}
		}

	}
}
