using System.Windows.Forms;

using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;
namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// A <see cref="Form"/> for the application main Window.
	/// </summary>
	public class DataForm : StatusForm<IContainable> {
		public DataForm(UIFactory uiFactory, IContainable contents, IControl sc = null) : base(uiFactory, contents, sc) {
		}
		/// <summary>
		/// The main window's help topic is that of the item its explorer shows.
		/// </summary>
		public override string GetHelpContext() {
			return (FormContents as TreeViewExplorer)?.GetHelpContext();
		}
		// Our "Hidden" mode chosen by StatusBarHiddenMode is a "presentation mode of the form" and hence a UI field common to all child browsers.
		private UIStatusBarChoiceDisplay StatusBarHiddenMode;
		public enum ShowHiddenModes {
			Active,
			Mixed,
			All
		}
		public override void AddRightStatusBarElements() {
			StatusBarHiddenMode = StatusBar.CreateChoiceDisplay(new EnumTypeInfo(true, typeof(ShowHiddenModes)),
				new object[] {
					KB.K("Active"), KB.K("Show only active records"), ShowHiddenModes.Active,
					KB.K("Mixed"), KB.K("Show active and hidden records"), ShowHiddenModes.Mixed,
					KB.K("All"), KB.K("Show all records"), ShowHiddenModes.All
				}
			);
			StatusBar.Add(StatusBarHiddenMode);
			// It's always possible to move between the two views if the application has multiple modes.
			StatusBarHiddenMode.SetTransition(null, ShowHiddenModes.Active);
			StatusBarHiddenMode.SetTransition(ShowHiddenModes.Active, ShowHiddenModes.All);
			StatusBarHiddenMode.SetTransition(ShowHiddenModes.Mixed, ShowHiddenModes.All);
			StatusBarHiddenMode.SetTransition(ShowHiddenModes.All, ShowHiddenModes.Active);
			StatusBarHiddenMode.Notify += delegate () {
				bool setting;
				switch ((ShowHiddenModes)StatusBarHiddenMode.Value) {
				case ShowHiddenModes.Active:
					setting = true;
					break;
				case ShowHiddenModes.All:
					setting = false;
					break;
				default:
					// Mixed mode leaves the child browsers as they are.
					return;
				}
				// Make all of the child browsers browse active records only in Active mode and all records in All mode.
				VisitChildren<BrowseControl>(
					delegate (BrowseControl bc) {
						bc.IsBrowsingActiveOnly = setting;
					}
				);
			};
			// Setting Active here runs the Notify handler just installed, so every existing child
			// browser starts out browsing active records only.
			StatusBarHiddenMode.Value = ShowHiddenModes.Active;
			base.AddRightStatusBarElements();
		}
		public void SetNewlyAddedBrowserModes(IContainable newChild) {
			bool setting;
			// A browser added while the form is Mixed shows hidden records too, but the other
			// browsers keep their own settings.
			switch ((ShowHiddenModes)StatusBarHiddenMode.Value) {
			case ShowHiddenModes.Active:
				setting = true;
				break;
			case ShowHiddenModes.Mixed:
				if (newChild is BrowseControl added)
					added.IsBrowsingActiveOnly = false;
				return;
			case ShowHiddenModes.All:
				setting = false;
				break;
			default:
				return;
			}
			VisitChildren<BrowseControl>(
				delegate (BrowseControl bc) {
					bc.IsBrowsingActiveOnly = setting;
				}
			);
			// The new child is set explicitly as well, in case the visit above does not yet reach
			// it.
			if (newChild is BrowseControl bc)
				bc.IsBrowsingActiveOnly = setting;
		}
		public void SetHiddenModeFromCreatingBrowser(BrowseControl bc) {
			// A creating browser only maps to Active or All, never to Mixed.
			StatusBarHiddenMode.Value = bc.IsBrowsingActiveOnly ? ShowHiddenModes.Active : ShowHiddenModes.All;
		}
		public void SetHiddenModeFromSiblingForm(DataForm sibling) {
			// Either make the same as the siblings, or if the sibling is in "mixed" mode, make us active.
			if ((ShowHiddenModes)sibling.StatusBarHiddenMode.Value == ShowHiddenModes.Mixed)
				StatusBarHiddenMode.Value = ShowHiddenModes.Active;
			else
				StatusBarHiddenMode.Value = sibling.StatusBarHiddenMode.Value;
		}
		public static void ForceChildBrowserHidden(BrowseControl bc) {
			// The form's mode is only adjusted when the browser sits in a DataForm; otherwise only
			// this browser is changed.
			if (bc.ContainingForm.Proxy is DataForm df) {
				// If the form is in Active mode, switch it to mixed mode because something it could usefully display is hidden; All mode shows hidden records already.
				switch ((ShowHiddenModes)df.StatusBarHiddenMode.Value) {
				case ShowHiddenModes.Active:
					df.StatusBarHiddenMode.Value = ShowHiddenModes.Mixed;
					break;
				case ShowHiddenModes.Mixed:
					break;
				case ShowHiddenModes.All:
					// All mode already shows every record in every browser, so nothing else needs
					// setting.
					return;
				}
			}
			bc.IsBrowsingActiveOnly = false;    // Display all records within this child browser
		}
	}
}
