using System;
using System.Drawing;

using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	/// <summary>
	/// An IExplorerItem that holds a single ReportExplorer and its control and all associated stuff about it.
	/// </summary>
	public class ReportExplorer : DisablerPropertiesWithEnabledTip, IExplorerItem {
		public Guid Id {
			get;
		}

		/// <summary>
		/// The main idea for this constructor is to initialize all the static information that the ExplorerItem should remember.
		/// </summary>
		/// <param name="uiFactory">The UIFactory to use to make controls etc.</param>
		/// <param name="id">The Guid that is used to distinguish this report for explorer state remembering.</param>
		/// <param name="db">The DBClient to use for database accesses that the report presents.</param>
		/// <param name="defaultProvider">The ISettingsDefaultProvider (typically a Timestamp) used to initialize a persistent types sticky settings status object holder.</param>
		/// <param name="userTip">The user help for understanding how to use this item.</param>
		public ReportExplorer(UIFactory uiFactory, Guid id, XAFClient db, SettableValueManager.IDefaultProvider defaultProvider, Key userTip)
			: base(userTip, new MultiDisablerIfAllEnabled()) {
			this.UIFactory = uiFactory;
			Id = id;
			DB = db;
			this.SettableDefaultProvider = defaultProvider;
			this.TblInfo = defaultProvider.TblInfo;
			// A table that is not visible adds a disabler that is always off, so the item is
			// disabled with the table's own tip; the permission disabler below is always added.
			if (this.TblInfo.Visibility != Tbl.Visibilities.Visible)
				((MultiDisablerIfAllEnabled)base.WrappedDisablerProperties).Add(new SettableDisablerProperties((Key)null, this.TblInfo.TipWhenNotVisible, false));
			((MultiDisablerIfAllEnabled)base.WrappedDisablerProperties).Add(this.TblInfo.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.View));
		}

		private readonly SettableValueManager.IDefaultProvider SettableDefaultProvider;
		private readonly Tbl TblInfo;
		private readonly UIFactory UIFactory;
		readonly XAFClient DB;
		IReportViewControl MainReport;
		SettingsControl MainReportSettings;

		/// <summary>
		/// On demand setup of the MainReport etc. We put stuff in here to avoid loading report code until people want to look at reports.
		/// </summary>
		void SetupReport() {
			// Guards repeated calls from Title, Activate, SetState and others so the report and
			// its settings are built only once.
			if (MainReport != null)
				return;  //Already set up

			try {
				// Settings survive a failed report construction, so a retry reuses them rather
				// than building a second SettingsControl.
				if (MainReportSettings == null)
					MainReportSettings = ReportForm.CreateSettingsControl(UIFactory, TblInfo, null);
				// The theme manager exists only after setup, so ThemeManager returns null until
				// something calls SetupReport.
				pThemeManager = new SettableValueManager(MainReportSettings, TId.Theme.TranslationKey, SettableDefaultProvider, TreeViewExplorer.ExplorerThemes);
				MainReport = ReportViewControlManagement.New(Application.Instance.QueryInterface<UIFactory>(), TblInfo, MainReportSettings.Root, null, DB);
			}
			catch (System.IO.FileNotFoundException ex) {
				// A missing Report Viewer assembly is turned into an exception with a help link;
				// any other missing file is rethrown unchanged.
				GeneralExceptionWithHelpLink? helpLink = ReportViewControlManagement.TestForMissingReportViewer(ex);
				if (helpLink != null)
					throw helpLink;
				else
					throw;
			}
		}

		public Key Title {
			get {
				SetupReport();
				return MainReport.CaptionText;
			}
		}

		/// <summary>
		/// We never change the title, the SettingsControl has a label-like function already, so the user can change the displayed title.
		/// </summary>
		public event EventHandler TitleChanged {
			add { }
			remove { }
		}

		/// <summary>
		/// Get the Icon from the MainReport
		/// </summary>
		public Icon Icon {
			get {
				// Like Title, this sets up the report on demand before reading it.
				SetupReport();
				return MainReport.Icon;
			}
		}

		public Image Image {
			get {
				SetupReport();
				return MainReport.Image;
			}
		}

		/// <summary>
		/// The MainReportSettings we maintain includes an instance of the ReportExplorer Theme and thus has an exposeable ISettableValueManager we can publish.
		/// </summary>
		public ISettableValueManager ThemeManager {
			get {
				return pThemeManager;
			}
		}

		/// <summary>
		/// The member that implements the interface for making the ReportExplorer do something.
		/// We use a private variable and setup-on-demand for those categories of use that never need to access the report.
		/// </summary>
		ISettableValueManager pThemeManager;

		/// <summary>
		/// Activation always builds the report first, so the first activation can throw the Report
		/// Viewer help-link exception.
		/// </summary>
		public void Activate() {
			// Make sure MainReport exists and let it know it is active.
			SetupReport();
			MainReport.Activate();
		}

		public void Deactivate() {
			// In case we're stopping the program while a report is active, take it out of active service for a clean exit.
			if (MainReport != null)
				try {
					// Failures are swallowed so a report that cannot deactivate cannot block
					// shutdown.
					MainReport.Deactivate();
				}
				catch {
				}
		}

		/// <summary>
		/// Returns the item to the state before SetupReport, so the next use builds a fresh report
		/// and settings.
		/// </summary>
		public void ResetToInitialState() {
			try {
				if (MainReport != null)
					MainReport.Dispose();
				MainReport = null;  //Forget whatever we were showing.

				if (MainReportSettings != null)
					// Nothing that cares about us needs it, so clean it up.
					MainReportSettings.Dispose();
				// Cleared together with the settings because the theme manager is built on them.
				pThemeManager = null;
				MainReportSettings = null;
			}
			catch {
			}
		}

		public void Reclaim() {
			ResetToInitialState();
		}

		public IControl ReserveControlForDisplay(bool zoom, out IContainable statusBarContent) {
			SetupReport();
			// The settings control doubles as the status bar content for the shown report.
			statusBarContent = MainReportSettings;
			return MainReport.Control;
		}

		public virtual void FillBlindContextMenu(IMenuItemContainer menuitems) {
		}

		public virtual void FillFormActionsMenu(IMenuItemContainer menuitems) {
		}

		public string GetHelpContext() {
			this.SetupReport();
			return HelpTopicComposer.Compose("Report.{0}", this.TblInfo.Identification);
		}

		///<summary>
		/// Implementations of the IExplorerItem interface for state remembering
		///</summary>
		public ExplorerItemState GetState() {
			// Capturing state reads MainReport directly, so this throws if the report has never
			// been set up.
			return new ReportExplorerStateImplementation(this);
		}

		public void SetState(ExplorerItemState state) {
			// The cast throws if the state came from another kind of explorer item.
			ReportExplorerStateImplementation cis = (ReportExplorerStateImplementation)state;
			// Setup comes before restoring so a restored item without a live report gets one.
			SetupReport();
			MainReport.SetState(cis.ReportViewerControlState);
		}

		/// <summary>
		/// This is the state we capture to give us the ability to select among multiple reports on the fly from one window or floating popup explorer "tabs".
		/// </summary>
		class ReportExplorerStateImplementation : ExplorerItemState {
			public ReportExplorerStateImplementation(ReportExplorer be)
				: base(be.Id) {
				ReportViewerControlState = be.MainReport.GetState();
			}
			public readonly ReportViewControlState ReportViewerControlState;
		}
	}
}
