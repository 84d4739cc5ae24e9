/*
 * Shows one table in the explorer as a browser, with extra tabs for browsers over the
 * default-value tables it can create records from. SetupBrowsers builds the browsers lazily and
 * SetupControls wraps them in tab controls; most public members call one of these first.
 * ResetToInitialState tears both down so the next use rebuilds them. With no default browsers
 * there is no tab control and the item stays zoomed on the main browser. Tab selections set
 * CurrentBrowser, which picks the title and which browser's menu items are marked current.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Dalsavik.Libraries;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public class BrowseExplorer : DisablerPropertiesWithEnabledTip, IExplorerItem {
		private readonly DBI_Table TableSchema;
		private readonly SettableValueManager.IDefaultProvider SettableDefaultProvider;

		protected readonly Tbl TblInfo;
		private BrowseControl MainBrowser;
		private SettingsControl MainBrowserSettings;
		/// <summary>
		/// These three collections stay in step and only RegisterDefaultBrowser fills them: the
		/// dictionary maps a group key to its index in the list of keys and in DefaultBrowsers.
		/// </summary>
		private readonly Dictionary<Translation.Key, int> DefaultTabKeysByKey = new Dictionary<Translation.Key, int>();
		private readonly List<Translation.Key> DefaultTabKeysByIndex = new List<Translation.Key>();
		private readonly List<List<BrowseControl>> DefaultBrowsers = new List<List<BrowseControl>>();
		/// <summary>
		/// One slot per group; the slot is null when the group has a single browser placed directly
		/// on the outer tab.
		/// </summary>
		private UITabControl[] InnerDefaultTabControls;

		private UITabControl TabControl;
		private UIPanel UnZoomedSite;
		private BrowseControl CurrentBrowser;
		/// <summary>
		/// True when only the main browser is shown instead of the tab control; always true when
		/// there are no default browsers.
		/// </summary>
		private bool Zoomed;

		private readonly XAFClient DB;
		private readonly UIFactory UIFactory;
		public BrowseExplorer(UIFactory uiFactory, Guid id, XAFClient db, SettableValueManager.IDefaultProvider defaultProvider)
			: base(defaultProvider.TblInfo.Identification.Compose("ViewBrowse {0}"), new MultiDisablerIfAllEnabled()) {
			UIFactory = uiFactory;
			Id = id;
			DB = db;
			SettableDefaultProvider = defaultProvider;
			TblInfo = defaultProvider.TblInfo;
			TableSchema = TblInfo.Schema;
			// A nonzero Visibility adds a disabler built disabled and carrying the table's
			// not-visible tip; the browse-permission disabler is added in every case.
			if (TblInfo.Visibility != 0)
				((MultiDisablerIfAllEnabled)WrappedDisablerProperties).Add(new SettableDisablerProperties(null, TblInfo.TipWhenNotVisible, false));
			((MultiDisablerIfAllEnabled)WrappedDisablerProperties).Add(TblInfo.GetPermissionBasedDisabler(DB.Session, TableOperationRightsGroup.TableOperation.Browse));
		}

		public Guid Id { get; }

		/// <summary>
		/// Returns early once MainBrowser exists. The settings control is made first because its
		/// Root is passed to the main browser; default browsers get no settings.
		/// </summary>
		private void SetupBrowsers() {
			if (MainBrowser != null)
				return;
			if (MainBrowserSettings == null) {
				MainBrowserSettings = BrowseForm.CreateSettingsControl(UIFactory, TblInfo, new CallDelegateCommand(KB.K("Select which fields and columns are displayed"), () => {
					BrowseFormCustomizationForm.RunFormCustomizationForm(UIFactory, TblInfo);
				}));
				pThemeManager = new SettableValueManager(MainBrowserSettings, TId.Theme.TranslationKey, SettableDefaultProvider, TreeViewExplorer.ExplorerThemes);
			}
			MainBrowser = BrowseControl.NewBrowser(UIFactory, TblInfo, MainBrowserSettings.Root, DB, false, null);
			MainBrowser.ForceCompleteSetup();

			// Each qualifying view's default table is grouped under the view's
			// EditDefaultsGroupKey, so views sharing a key share one outer tab.
			if (TblInfo is CompositeTbl ctbl) {
				foreach (CompositeView v in ctbl.TblViews) {
					// We can browse any table in a composite view that we can edit with specific defaults and
					// is visible in the Explorer directly.
					if (v.EditTblVisibility == Tbl.Visibilities.Visible)
						if (v.CanEdit(EdtMode.New) || v.CanEdit(EdtMode.Clone))
							if (v.EditTbl.DefaultTblCreator != null) {
								var vt = v.EditTbl.DefaultTblCreator.Tbl;
								if (BTbl.Find(vt) != null)
									RegisterDefaultBrowser(v.EditDefaultsGroupKey, CreateDefaultBrowser(vt));
							}
				}
			}
			else if (TableSchema != null && TableSchema.HasDefaults && TblInfo.DefaultTblCreator != null && ETbl.Find(TblInfo) is ETbl editable)
				if (editable.AllowedInitialMode(EdtMode.New) || editable.AllowedInitialMode(EdtMode.Clone))
					RegisterDefaultBrowser(null, CreateDefaultBrowser(TblInfo.DefaultTblCreator.Tbl));
		}

		/// <summary>
		/// Groups keep the order in which keys first appear. Example: keys A, B, A give
		/// DefaultTabKeysByIndex [A, B] and DefaultBrowsers [[first, third], [second]].
		/// </summary>
		private void RegisterDefaultBrowser(Translation.Key mainTabKey, BrowseControl defaultBrowser) {
			// we discover the table (default) under a (new) main tab, that we do not know about yet.
			if (mainTabKey == null)
				mainTabKey = defaultBrowser.TblIdentification.TranslationKey;
			if (!DefaultTabKeysByKey.TryGetValue(mainTabKey, out int mainTabIndex)) {
				mainTabIndex = DefaultTabKeysByIndex.Count;
				DefaultTabKeysByIndex.Add(mainTabKey);
				DefaultTabKeysByKey.Add(mainTabKey, mainTabIndex);
				DefaultBrowsers.Add(new List<BrowseControl>());
			}
			DefaultBrowsers[mainTabIndex].Add(defaultBrowser);
		}

		private BrowseControl CreateDefaultBrowser(Tbl tbl) {
			// No settings, only data
			var browser = BrowseControl.NewBrowser(UIFactory, tbl, null, DB, false, null);
			browser.ForceCompleteSetup();

			return browser;
		}
		/// <summary>
		/// Also drops the settings control and theme manager, so the next SetupBrowsers rebuilds
		/// everything.
		/// </summary>
		private void UnSetupBrowsers() {
			foreach (var x in DefaultBrowsers)
				foreach (var y in x)
					y.Dispose();
			DefaultBrowsers.Clear();
			DefaultTabKeysByKey.Clear();
			DefaultTabKeysByIndex.Clear();
			if (MainBrowser != null)
				MainBrowser.Dispose();
			MainBrowser = null;
			if (MainBrowserSettings != null)
				MainBrowserSettings.Dispose();
			MainBrowserSettings = null;
			pThemeManager = null;
		}

		/// <summary>
		/// Outer page 0 is the main browser inside UnZoomedSite, and page n holds group n−1.
		/// TabIndexChanged depends on this numbering.
		/// </summary>
		private void SetupControls() {
			if (TabControl != null)
				return;
			SetupBrowsers();
			if (DefaultBrowsers.Count > 0) {
				TabControl = UIFactory.CreateTabControl();
				UnZoomedSite = PanelHelper.NewCenterOverlayPanel(UIFactory, null);
				UnZoomedSite.Add(MainBrowser);
				TabControl.AddPage(KB.K("View"), UnZoomedSite, new SettableDisablerProperties(KB.K("Current table contents")));
				InnerDefaultTabControls = new UITabControl[DefaultBrowsers.Count];
				for (int ix = 0; ix < DefaultBrowsers.Count; ++ix) {
					var y = DefaultBrowsers[ix];
					if (y.Count == 0)
						continue;
					if (y.Count == 1)
						TabControl.AddPage(y[0].TblIdentification.Compose(Tbl.TblIdentification.TablePhrase_DefaultsFor), y[0], new SettableDisablerProperties(KB.K("Default settings")));
					else {
						// need a container of two or more defaults browsers
						var tabControl = UIFactory.CreateTabControl();
						foreach (var v in y)
							tabControl.AddPage(v.TblIdentification.TranslationKey, v, new SettableDisablerProperties(KB.K("Default settings")));
						InnerDefaultTabControls[ix] = tabControl;
						TabControl.AddPage(DefaultTabKeysByIndex[ix], tabControl, new SettableDisablerProperties(KB.K("Default settings")));
						tabControl.Notify += TabIndexChanged;
					}
				}
				// The handler is subscribed after all pages exist and is then called once, which
				// sets CurrentBrowser for the initial selection.
				TabControl.Notify += TabIndexChanged;
				Zoomed = false;
				TabIndexChanged();
			}
			else
				Zoomed = true;
		}

		/// <summary>
		/// Handlers are detached before the tab controls are disposed; the browsers themselves are
		/// left for UnSetupBrowsers.
		/// </summary>
		private void UnSetupControls() {
			if (TabControl == null)
				return;
			if (UnZoomedSite is IDisposable d)
				d.Dispose();
			UnZoomedSite = null;
			TabControl.Notify -= TabIndexChanged;
			foreach (var x in InnerDefaultTabControls)
				if (x != null)
					x.Notify -= TabIndexChanged;
			if (TabControl is IDisposable d2)
				d2.Dispose();
			TabControl = null;
			InnerDefaultTabControls = null;
			CurrentBrowser = null;
		}
		public Translation.Key Title {
			get {
				SetupControls();
				if (Zoomed || CurrentBrowser == MainBrowser)
					return TblInfo.Identification.Compose("ViewBrowse {0}");
				return CurrentBrowser.TblIdentification.Compose("View {0} Defaults");
			}
		}
		public Icon Icon => TblInfo.IdentificationIcon;
		public Image Image => TblInfo.IdentificationImage;
		/// <summary>
		/// Example: an outer value of 2 becomes group index 1. With no inner tab control, that
		/// group's only browser becomes current; otherwise the inner tab value indexes the group.
		/// TitleChanged is then raised with null sender and arguments.
		/// </summary>
		private void TabIndexChanged() {
			int mainIndex = (int)IntegralTypeInfo.AsNativeType(TabControl.Value, typeof(int));
			if (mainIndex-- == 0)
				CurrentBrowser = MainBrowser;
			else if (InnerDefaultTabControls[mainIndex] == null)
				CurrentBrowser = DefaultBrowsers[mainIndex][0];
			else
				CurrentBrowser = DefaultBrowsers[mainIndex][(int)IntegralTypeInfo.AsNativeType(InnerDefaultTabControls[mainIndex].Value, typeof(int))];
			TitleChanged?.Invoke(null, null);
		}

		public event EventHandler TitleChanged;

		public void Activate() {
			SetupBrowsers();  // The browse logic is always in the browse state, we can disable updates until needed.
			MainBrowser.Activate();
			foreach (var x in DefaultBrowsers)
				foreach (var y in x)
					y.Activate();
		}
		/// <summary>
		/// Does nothing before the browsers exist; any exception is discarded.
		/// </summary>
		public void Deactivate() {
			try {
				if (MainBrowser != null) {
					MainBrowser.Deactivate();
					foreach (var x in DefaultBrowsers)
						foreach (var y in x)
							y.Deactivate();
				}
			}
			catch {
			}
		}
		/// <summary>
		/// Controls are torn down before browsers, and any exception is discarded.
		/// </summary>
		public void ResetToInitialState() {
			try {
				UnSetupControls();
				UnSetupBrowsers();
			}
			catch {
			}
		}
		public void Reclaim() {
			ResetToInitialState();
		}
		/// <summary>
		/// When zoomed, MainBrowser itself is returned as the control, so unzooming adds it back
		/// into UnZoomedSite. The title changes only when a default browser is selected. Without a
		/// tab control the zoom request is ignored.
		/// </summary>
		public IControl ReserveControlForDisplay(bool zoom, out IContainable statusBarContent) {
			SetupControls();
			if (TabControl != null && zoom != Zoomed) {
				Zoomed = zoom;
				if (!Zoomed)
					UnZoomedSite.Add(MainBrowser);
				if (CurrentBrowser != MainBrowser)
					TitleChanged?.Invoke(null, null);
			}
			statusBarContent = MainBrowserSettings;
			if (Zoomed)
				return MainBrowser;
			return TabControl;
		}

		public virtual void FillBlindContextMenu(IMenuItemContainer menuitems) {
		}
		/// <summary>
		/// The flag passed is true only for the browser currently shown; when zoomed, that is the
		/// main browser.
		/// </summary>
		public virtual void FillFormActionsMenu(IMenuItemContainer menuitems) {
			SetupBrowsers();  // The browse logic is always in the browse state, we can disable updates until needed.
			MainBrowser.AddOperationMenuItems(menuitems, Zoomed || CurrentBrowser == MainBrowser);
			foreach (var x in DefaultBrowsers)
				foreach (var y in x)
					y.AddOperationMenuItems(menuitems, !Zoomed && CurrentBrowser == y);
		}

		public virtual string GetHelpContext() => HelpTopicComposer.Compose("Browse.{0}", TblInfo.Identification);

		public ExplorerItemState GetState() => new BrowseExplorerStateImplementation(this);

		/// <summary>
		/// SetupControls runs first so the tab control exists before its saved value is restored.
		/// </summary>
		public void SetState(ExplorerItemState state) {
			var explorerState = ((BrowseExplorerStateImplementation)state);
			SetupControls();
			MainBrowser.SetState(explorerState.BrowseControlState);
			if (TabControl != null)
				TabControl.Value = explorerState.TabControlValue;
		}

		public ISettableValueManager ThemeManager => pThemeManager;
		private ISettableValueManager pThemeManager;

		/// <summary>
		/// Keeps only the outer tab selection (0 without a tab control) and the main browser's
		/// state. Construction reads MainBrowser, so the browsers must already be set up.
		/// </summary>
		private class BrowseExplorerStateImplementation : ExplorerItemState {
			public readonly object TabControlValue;
			public readonly BrowseControl.BrowseControlState BrowseControlState;
			public BrowseExplorerStateImplementation(BrowseExplorer be)
				: base(be.Id) {
				TabControlValue = be.TabControl == null ? 0 : be.TabControl.Value;
				BrowseControlState = be.MainBrowser.GetState();
			}
		}
	}
}
