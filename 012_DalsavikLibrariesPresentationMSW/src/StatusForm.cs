using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class StatusForm<FormContentsT> : TblForm<XAF.UI.UIPanel> where FormContentsT : XAF.UI.IContainable {
		/// <summary>
		/// The status bar for use by derived classes.
		/// </summary>
		protected XAF.UI.UIStatusBar StatusBar;
		/// <summary>
		/// The panel for status messages; use to set up the menu tips source(s).
		/// </summary>
		public XAF.UI.IDataControl StatusBarStatusDisplay;
		/// <summary>
		/// Useful for the immediate caller to access additions to the form contents (but not generally for subclasses).
		/// </summary>
		public readonly FormContentsT FormContents;
		/// <summary>
		/// Overload to make it easier to write callers which provide an "external" StatusCenterControl for the StatusBar.
		/// </summary>
		public StatusForm(XAF.UI.UIFactory uiFactory, FormContentsT contents, XAF.UI.IControl sc = null) : base(uiFactory, XAF.UI.PanelHelper.NewLeftColumnPanel(uiFactory, null)) {
			FormContents = contents;
			// Add the content's provided UI so users don't have to do it.
			base.FormContents.Add(contents);
			// Set up the status bar
			StatusBar = uiFactory.CreateStatusBar();
			base.FormContents.Add(StatusBar);
			StatusBar.Add(StatusBarStatusDisplay = StatusBar.CreateStringDisplay());
			// The string display becomes the target for menu tips, so it must exist before any
			// menu tip is shown.
			MenuTipLocation = StatusBarStatusDisplay;
			if (sc != null)
				StatusBar.Add(sc);
			// The optional external control goes before the right-hand elements, so it sits
			// between the status display and the help button.
			AddRightStatusBarElements();
		}
		/// <summary>
		/// Derived classes override this to add their own right-hand status bar elements; the base
		/// adds only a help button.
		/// </summary>
		public virtual void AddRightStatusBarElements() {
			StatusBar.Add(StatusBar.CreateHelpButton());
		}
	}
}
