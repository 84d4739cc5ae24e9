using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;
using Dalsavik.Libraries.XAF.UI.Arranger;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	///<summary>
	///Implements the reasonable behavior for managing a TreeViewMenu to select IExplorerItems to display inside the DataForm and providing the items picked up through ControlNotifications from the IExplorerItems.
	///</summary>
	public class TreeViewExplorer : XAF.UI.PanelProxy {
		#region Constructors
		public TreeViewExplorer(UIFactory uiFactory, Icon defaultFormIcon, IApplicationWithCustomizations customizer)
			: base(uiFactory.CreatePanel()) {
			UIFactory = uiFactory;
			DefaultFormIcon = defaultFormIcon;
			Customizer = customizer;
			base.SetupCenterOverlayPanel();

			// Create a panel that contains three stacked rows: menu, separator and one for the title-image and content
			pnlNormal = UIFactory.CreateSplitterRowPanel();

			// Create the panel for the title bar, with its basic contents, use the helper to avoid duplicate code if we end up with a different type of layout for this panel later.
			pnlTitle = PanelHelper.NewCenterRowPanel(UIFactory);
			// Put in some whitespace to size the row so the whole title bar is easier to mouse hit on.
			pnlTitle.Add(new XAF.UI.Arranger.Placeholder(new Size(0, 25)));
			// A border all round the title bar.
			pnlTitle.Border = UIBorders.Solid;
			CreateTitle(StringAlignment.Center);
			// Create the panel that will parent the content for a view-item, with its 'vanilla' state.
			pnlContent = PanelHelper.NewCenterRowPanel(UIFactory);
			// Setup the menu that lets the user pick which IExplorerItem to display
			tvMenu = new TreeViewMenu(UIFactory
				, (Font defaultFont) => {
					var f = Configuration.GetFont(Configuration.RegularFontFamilyForDisplay, defaultFont);
					return [f, new(f, FontStyle.Italic)];
				});
			tvMenu.Arranger.VerticalInfiniteGrowth = true;
			// Create the stack that arranges title bar above content and Menu/Menubar in fixed position above that.
			pnlTitleContent = PanelHelper.NewCenterColumnPanel(UIFactory);
			var titleContentArrangerData = new PanelHelper.ColumnPanelArrangerData(pnlTitleContent);
			// Create a holder for an image for the selected explorer item with the image (initially null)
			imgTitle = UIFactory.CreateImageDisplay();

			// Add the image to the right of the expanding blank space in the early pnlTitle row
			pnlTitle.Add(imgTitle);
			// We have to give special treatment for pnlTitle - the value constructed explicitly below causes an explicit ungrowable column that would leave room to the right of the title and to the left of the image (which we never want or see set)
			var titleRowArrangerData = new PanelHelper.RowPanelArrangerData(pnlTitle);
			// Gutter -1 is read as the last gutter; a zero-sized, infinitely growable,
			// ungrowable-flagged gutter is set there so the spacing it gives does not open between
			// title and image.
			titleRowArrangerData.HorizontalGutters.SetException(-1, new OneDimensionalArrangerInformation(Drawing.Distance.Zero, Drawing.Distance.Zero, Drawing.Distance.Infinity, false, false));
			// Add the title bar to the top row of the title and content bar
			pnlTitleContent.Add(pnlTitle);
			// Add the content to the bottom row of the title and content bar
			pnlTitleContent.Add(pnlContent);
			// Only width may grow past the maximum, so the title/content column fills the panel
			// across.
			titleContentArrangerData.HorizontalArranger.GrowBeyondMaximumAllowed = XAF.UI.Arranger.JustifyingOneDimensionalArranger.PermitGrowBeyondMaximumAllowed.Always;
			// Add some space between title and content row
			titleContentArrangerData.VerticalGutters.SetException(1, new OneDimensionalArrangerInformation(10));
			// Don't allow the content to appear to the right of the title in the title-upper/content-lower row
			titleContentArrangerData.VerticalGutters.SetException(-1, new OneDimensionalArrangerInformation(Drawing.Distance.Zero, Drawing.Distance.Zero, Drawing.Distance.Infinity, false, false));
			// Add a panel to park the content or settings specs
			hppInActivePanels = UIFactory.CreateParkingArea();
			// Setup the handling to make the appropriate objects visible/hidden
			ZoomView_Click();
		}
		#endregion
		#region Fields
		/// <summary>
		/// The standard theme for the background color for the TreeViewExplorer title area
		/// </summary>
		public static Key TitleBackgroundColourTheme = KB.K("Title Background Color");
		/// <summary>
		/// The standard theme for the foreground color for the TreeViewExplorer title area
		/// </summary>
		public static Key TitleForegroundColourTheme = KB.K("Title Foreground Color");
		/// <summary>
		/// The standard theme for the font for the TreeViewExplorer title area
		/// </summary>
		public static Key TitleFontTheme = KB.K("Title Font");
		static Color DefaultTitleBackgroundColour = Color.FromKnownColor(KnownColor.ControlDarkDark);
		static Color DefaultTitleForegroundColour = Color.FromKnownColor(KnownColor.Window);
		static Font DefaultTitleFont = SystemFonts.CaptionFont;
		/// <summary>
		/// The standard SettableValueDefinition definitions carried out by the TreeViewExplorer for all the themes it uses (plus any/all it delegates to its IExplorerItem clients).
		/// </summary>
		public static readonly SettableValueManager.SettableValueDefinition[] ExplorerThemes = [
			new(typeof(Color), TitleBackgroundColourTheme, DefaultTitleBackgroundColour),
			new(typeof(Color), TitleForegroundColourTheme, DefaultTitleForegroundColour),
			new(typeof(Font), TitleFontTheme, SystemFonts.CaptionFont)];
		///<summary>
		///The caption of the menu item shown in the Actions menu when the current item offers no actions.
		///</summary>
		static readonly Key NoActionsMessage = KB.K("No Actions Available");
		///<summary>
		///The resize panel that holds the tree menu and the parent of pnlTitleContent
		///</summary>
		readonly UIPanel pnlNormal;
		///<summary>
		///The parent of pnlTitle and pnlContent that provides for the main screen display of the title content and content part of the Explorer (dynamically inserted into pnlNormal when the program should show an Explorer control taking up the whole display area).
		///</summary>
		readonly UIPanel pnlTitleContent;
		///<summary>
		///The title bar of the overall view, holding the title label and the (initially null) image.
		///</summary>
		readonly UIPanel pnlTitle;
		///<summary>
		///The text label part of pnlTitle
		///</summary>
		UILabel lblTitle;
		///<summary>
		///The image attribute part of pnlTitle
		///</summary>
		readonly UIImageDisplay imgTitle;
		///<summary>
		///The contents of the overall view, holding the control of the current item, or no contents if one has not been shown yet.
		///</summary>
		readonly UIPanel pnlContent;
		///<summary>
		///If we are showing pnlTitleContent, pnlContentContents identifies the currently displayed element that belongs in pnlContent or is null if there is no such element.
		///</summary>
		IControl pnlContentContents = null;
		///<summary>
		///The currently displayed settings control or null if there is no such element. (If not null, it may or may not currently be parented elsewhere than in SettingsControlParent; that would indicate that it exists but is not actually displayed.)
		///</summary>
		IContainable CurrentSettingsControl = null;
		///<summary>
		///The place where CurrentSettingsControl should be parented or has been parented.
		///</summary>
		IMultiContainer SettingsControlParent;
		///<summary>
		///The multi-level menu used to select the controls to be displayed.
		///</summary>
		readonly TreeViewMenu tvMenu;
		///<summary>
		///The overall place where any controls and their settings spec are parked if they are not yet displayed.
		///</summary>
		readonly UIParkingArea hppInActivePanels;
		///<summary>
		///This is the interface to the framework for access to program customization - null if we can't or don't want to support it.
		///</summary>
		readonly IApplicationWithCustomizations Customizer;
		///<summary>
		///Our instance/access to the UI framework
		///</summary>
		readonly UIFactory UIFactory;
		///<summary>
		///The form icon used when the current item has no icon of its own.
		///</summary>
		readonly Icon DefaultFormIcon;
		///<summary>
		///A handle on the Select View sub-menu if we have one.
		///</summary>
		ISubMenu pSelectViewMenu = null;
		///<summary>
		///A handle on the Actions sub-menu if we have one.
		///</summary>
		ISubMenu pActionsMenu = null;
		///<summary>
		///A handle on the Zoom View menu item if we have one.
		///</summary>
		UICheckBoxMenu pZoomMenuItem = null;
		///<summary>
		///A handler that controls the zoom action if we have one.
		///</summary>
		ControlNotification pZoomHandler = null;
		///<summary>
		///The IExplorerItem currently displayed, if any.
		///</summary>
		IExplorerItem currentControl;
		///<summary>
		///The IExplorerItem that was last asked to be displayed, whether or not it could be activated.
		///</summary>
		IExplorerItem currentControlShouldBe;
		#endregion
		#region Properties
		///<summary>
		///This property provides access to the 'Select View' submenu for those applications that want to integrate the menu bar and the tree in one main/application menu bar.
		///</summary>
		public ISubMenu SelectViewMenu {
			get {
				return pSelectViewMenu;
			}
		}
		///<summary>
		///This property provides access to the 'Actions' submenu for those applications that want to integrate the menu bar and the tree in one main/application menu bar.
		///</summary>
		///<remarks>There is no corresponding getter method.</remarks>
		public ISubMenu ActionsMenu {
			set {
				pActionsMenu = value;
				// The Actions menu is rebuilt on every popup from whatever item is current then;
				// if the item adds nothing, one placeholder entry with a null command is shown.
				pActionsMenu.Popup += delegate {
					pActionsMenu.Clear();
					if (currentControl != null)
						currentControl.FillFormActionsMenu(pActionsMenu);
					if (pActionsMenu.Count == 0)
						pActionsMenu.Add(UIFactory.CreateCommandMenuItem(NoActionsMessage, null));
				};
			}
		}
		///<summary>
		///This property provides access to the 'Zoom View' menu item for those applications that want to integrate the menu bar and the tree in one main/application menu bar.
		///If set, the value of the checkbox is monitored to implement the full screen (show the explorer and ignore everything else) behavior the scope of which can be limited (for example in a dual-view context) by makeing the menu visible only in that context and hiding it otherwise.
		///</summary>
		public UICheckBoxMenu ZoomMenuItem {
			get {
				return pZoomMenuItem;
			}
			set {
				// The handler is unhooked from the old item before hooking the new one, so an old
				// menu item no longer toggles zoom.
				if (pZoomMenuItem != null)
					pZoomMenuItem.Notify -= ZoomHandler;
				pZoomMenuItem = value;
				if (pZoomMenuItem != null) {
					pZoomMenuItem.Notify += ZoomHandler;
					// The layout is applied at once to match the new item's current check state.
					ZoomView_Click();
				}
			}
		}
		///<summary>
		///Implement the handling of the pZoomHandler.
		///</summary>
		ControlNotification ZoomHandler {
			get {
				// One cached delegate is used so the same instance is removed with -= as was added
				// with +=.
				pZoomHandler ??= new(ZoomView_Click);
				return pZoomHandler;
			}
		}
		#endregion
		#region Explorer Actual Functionality
		///<summary>
		///Place the settings control of the displayed items in the given container, leaving the title centered in the title bar.
		///</summary>
		public void SetSettingsControlContainer(IMultiContainer container) {
			SettingsControlParent = container;
			CreateTitle(StringAlignment.Center);
			// The settings control is re-placed under the new container straight away.
			ZoomView_Click();
		}
		///<summary>
		///Place the settings control of the displayed items in the title bar, aligning the title to the near side.
		///</summary>
		public void SetSettingsControlContainerToTitleBar() {
			SettingsControlParent = pnlTitle;
			CreateTitle(StringAlignment.Near);
			ZoomView_Click();
		}
		///<summary>
		///(Re)create the title label with the given horizontal alignment, keeping its current caption.
		///</summary>
		void CreateTitle(StringAlignment hAlignment) {
			// The label is rebuilt rather than realigned, keeping its caption through the
			// null-conditional read before the field is overwritten; on the first call the caption
			// is null.
			if (lblTitle != null)
				pnlTitle.Remove(lblTitle);
			lblTitle = UIFactory.CreateLabel(lblTitle?.Caption);
			lblTitle.HorizontalAlignment = hAlignment;
			lblTitle.VerticalAlignment = StringAlignment.Center;
			// A new label starts with the default foreground colour, not the current item's theme,
			// until the next title or theme change.
			SetThemeTitleForegroundColour(DefaultTitleForegroundColour);
			lblTitle.Arranger.HorizontalInfiniteGrowth = true;
			lblTitle.Arranger.VerticalInfiniteGrowth = true;
			pnlTitle.Add(lblTitle);
		}
		void ZoomView_Click() {
			// This method is triggered if the app has been given a menu that we can use to trigger the zooming and it has done so or if there is no such menu and we have to set it non-zoomed
			// OR if the settings control parent is changed this is called to make sure that the CurrentSettingsControl is placed properly

			// Replace the full-screen panel's contents with the relevant children (fullscreen title/content) or normal non-zoomed (which might not change anything)
			bool isFullScreen = ZoomMenuItem != null && (bool)ZoomMenuItem.Value;
			// With no current item, the content and the settings control are parked, so the
			// controls are kept but not displayed.
			if (currentControl == null) {
				if (pnlContentContents != null) {
					pnlContent.Remove(pnlContentContents);
					hppInActivePanels.Add(pnlContentContents);
					pnlContentContents = null;
				}
				if (CurrentSettingsControl != null) {
					// It is parked only if still in SettingsControlParent, as below.
					if (CurrentSettingsControl.Parent == SettingsControlParent) {
						SettingsControlParent.Remove(CurrentSettingsControl);
						hppInActivePanels.Add(CurrentSettingsControl);
					}
					CurrentSettingsControl = null;
				}
			} else {
				IContainable settingsControl;
				IControl c = currentControl.ReserveControlForDisplay(isFullScreen, out settingsControl);
				//Check if the current content is still there, that allows us to do this whether or not the isFullScreen changes.
				if (c.Parent != pnlContent) {
					if (pnlContentContents != null) {
						// The old content is parked only if still in pnlContent; if it has been
						// re-parented elsewhere, only the reference is dropped.
						if (pnlContentContents.Parent == pnlContent) {
							pnlContent.Remove(pnlContentContents);
							hppInActivePanels.Add(pnlContentContents);
						}
						pnlContentContents = null;
					}
					// A control can have only one parent, so it is detached from any
					// multi-container before being added here.
					if (c.Parent is IMultiContainer)
						(c.Parent as IMultiContainer).Remove(c);
					pnlContent.Add(c);
					pnlContentContents = c;
					// Get the newly added control in sync with the form's browser modes.
					((DataForm)base.ContainingForm.Proxy).SetNewlyAddedBrowserModes(c);
				}
				if (settingsControl == null) {
					if (CurrentSettingsControl != null) {
						if (CurrentSettingsControl.Parent == SettingsControlParent) {
							SettingsControlParent.Remove(CurrentSettingsControl);
							hppInActivePanels.Add(CurrentSettingsControl);
						}
						CurrentSettingsControl = null;
					}
				} else if (settingsControl.Parent != SettingsControlParent) {
					if (CurrentSettingsControl != null) {
						if (CurrentSettingsControl.Parent == SettingsControlParent) {
							SettingsControlParent.Remove(CurrentSettingsControl);
							hppInActivePanels.Add(CurrentSettingsControl);
						}
						CurrentSettingsControl = null;
					}
					if (settingsControl.Parent is IMultiContainer)
						(settingsControl.Parent as IMultiContainer).Remove(settingsControl);
					SettingsControlParent.Add(settingsControl);
					CurrentSettingsControl = settingsControl;
				}
			}
			if (isFullScreen) {
				// Already zoomed: leave the layout alone so repeated calls do not rebuild the
				// panel.
				if (pnlTitleContent.Parent == this)
					return;
				// Clear drops pnlNormal and the parking area; the parking area is added back at
				// the end on every path that rebuilds.
				Clear();
				if (pnlTitleContent.Parent is IMultiContainer)
					(pnlTitleContent.Parent as IMultiContainer).Remove(pnlTitleContent);
				Add(pnlTitleContent);
			} else {
				if (pnlNormal.Parent == this)
					return;
				Clear();
				if (pnlTitleContent.Parent is IMultiContainer)
					(pnlTitleContent.Parent as IMultiContainer).Remove(pnlTitleContent);
				// pnlNormal is refilled in order, the menu before the title/content column, so the
				// tree sits on the near side.
				pnlNormal.Clear();
				pnlNormal.Add(tvMenu);
				pnlNormal.Add(pnlTitleContent);
				if (pnlNormal.Parent is IMultiContainer)
					(pnlNormal.Parent as IMultiContainer).Remove(pnlNormal);
				Add(pnlNormal);
			}
			// The parking area stays a child, so parked controls keep a parent while hidden.
			Add(hppInActivePanels);
		}

		/// <summary>
		/// Get a help-context identifier for the current TreeViewExplorerItem.
		/// </summary>
		/// <returns>The help-context of the currently displayed item, or null if no item is displayed.</returns>
		public string GetHelpContext() {
			return currentControl?.GetHelpContext();
		}
		#endregion
		#region TreeViewExplorer Internals
		/// <summary>
		/// Convert a IExplorerItem containing FillMenuItems for context menus into the appropriate data for a TreeViewMenuCommand.
		/// </summary>
		public class ShowExplorerItemCommand : ICommand, IContextMenuContributor {
			#region Constructors
			public ShowExplorerItemCommand(TreeViewExplorer explorer, IExplorerItem item) {
				Item = item;
				Explorer = explorer;
				if (Item != null)
					Item.EnabledChanged += delegate {
						EnabledChanged?.Invoke();
					};
			}
			#endregion
			#region Fields
			public readonly IExplorerItem Item;
			readonly TreeViewExplorer Explorer;
			#endregion
			#region IContextMenuContributor Members
			public void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
				if (Item != null && Item.Enabled)
					Item.FillBlindContextMenu(menuitems);
			}
			public void ContributeMenuItems(IMenuItemContainer menuitems) {
				if (Item != null && Item.Enabled)
					Item.FillBlindContextMenu(menuitems);
			}
			#endregion
			#region ICommand Members
			public void Execute() {
				Explorer.ShowExplorerItem(Item);
			}
			public bool RunElevated {
				get {
					// Always throws, so callers must not read RunElevated from this command.
					throw new NotSupportedException();
				}
			}
			#endregion
			#region IDisablerProperties Members
			public Key Tip {
				get {
					return Item?.Tip;
				}
			}
			public bool Enabled {
				get {
					// A command with no item counts as enabled.
					return Item == null || Item.Enabled;
				}
			}
			public event IEnabledChangedEvent EnabledChanged;
			#endregion
		}
		///<summary>
		///A command that selects the given node of the TreeViewMenu.
		///</summary>
		class SelectTreeViewExplorerCommand : ICommand {
			#region Constructors
			public SelectTreeViewExplorerCommand(TreeViewMenu menu, TreeViewMenu.Node node) {
				Node = node;
				Menu = menu;
			}
			#endregion
			#region Fields
			readonly TreeViewMenu.Node Node;
			readonly TreeViewMenu Menu;
			#endregion
			#region ICommand Members
			public void Execute() {
				Menu.SelectMatchingCommand(Node);
			}
			public bool RunElevated {
				get {
					return Node.Command.RunElevated;
				}
			}
			#endregion
			#region IDisablerProperties Members
			public Key Tip {
				get {
					return Node.Command.Tip;
				}
			}
			public bool Enabled {
				get {
					return Node.Command.Enabled;
				}
			}
			public event IEnabledChangedEvent EnabledChanged {
				add {
					Node.Command.EnabledChanged += value;
				}
				remove {
					Node.Command.EnabledChanged -= value;
				}
			}
			#endregion
		}
		///<summary>
		///Build the IExplorerItem to be shown for the given menu item.
		///</summary>
		public delegate IExplorerItem BuildMenuItemContents(MenuDef item);
		///<summary>
		///Establish the contents of the TreeView menu to allow the user to choose what explorer item to display to match our
		///application's menu structure, and build a matching 'Select View' submenu rooted at the first node of the tree.
		///</summary>
		public void SetTreeViewMenu(BuildMenuItemContents commandBuilder, params MenuDef[] items) {
			// The tree is rebuilt from scratch; any previous Select View submenu is then replaced
			// or set to null.
			tvMenu.RootNode.Clear();
			AddSubTreeNodes(commandBuilder, tvMenu.RootNode, new StringBuilder(), items);
			if (tvMenu.RootNode.Count > 0) {
				var menu = tvMenu.RootNode[0] as TreeViewMenu.Node;
				pSelectViewMenu = UIFactory.CreateSubMenu(KB.K("Select View"), null);
				// The first top-level node gets its own entry followed by its children; other
				// top-level nodes are not put in Select View.
				pSelectViewMenu.Add(UIFactory.CreateCommandMenuItem(KB.T(menu.Text), new SelectTreeViewExplorerCommand(tvMenu, menu)));
				BuildSelectViewMenu(menu, pSelectViewMenu);
			} else {
				pSelectViewMenu = null;
			}
		}
		private void BuildSelectViewMenu(TreeViewManager.Node container, ISubMenu menu) {
			for (int i = 0; i < container.Count; i++) {
				var node = container[i] as TreeViewMenu.Node;
				var targetCommand = node.Command as ShowExplorerItemCommand;
				IContainableMenuItem mi = null;
				// Only nodes with a real item are selectable; pure containers become submenus with
				// no entry of their own.
				if (targetCommand != null && targetCommand.Item != null)
					mi = UIFactory.CreateCommandMenuItem(KB.T(node.Text), new SelectTreeViewExplorerCommand(tvMenu, node));
				if (node.Count > 0) {
					var submenu = UIFactory.CreateSubMenu(KB.T(node.Text), null);
					if (mi != null)
						submenu.Add(mi);
					BuildSelectViewMenu(node, submenu);
					menu.Add(submenu);
				} else if (mi != null)
					menu.Add(mi);
			}
		}
		///<summary>
		///Refresh the TreeView menu, resetting all items to their initial state and then showing again the item that should be displayed.
		///</summary>
		public void RefreshTreeViewMenu() {
			IExplorerItem ie = currentControlShouldBe;
			//Reset the currently displayed control, in case the menu reconstruction removes it.
			ShowExplorerItem(null);
			ResetAllNodes();
			ShowExplorerItem(ie);
		}
		///<summary>
		///The main internal routine to process a MenuDef list into IExplorerItem nodes in the tree and IExplorerItem-specific commands.
		///</summary>
		void AddSubTreeNodes(BuildMenuItemContents commandBuilder, TreeViewManager.Node container, StringBuilder customizationPath, MenuDef[] items) {
			if (items == null)
				return;
			// The saved length marks the end of the parent's path; the loop and the exit both
			// truncate back to it, so one StringBuilder serves the whole recursion without copies.
			int subcontainer = customizationPath.Length;
			customizationPath.Append("/");
			for (int pos = 0; pos < items.Length; ++pos) {
				var menudef = items[pos];
				if (menudef == null || menudef.name == null)
					continue;
				var cmddef = menudef as CommandMenuDef;
				customizationPath.Append(menudef.name.IdentifyingName);
				ICommand cmd;
				// A hidden item, or one the enabled customizer hides at this path, still gets a
				// node, but with a null item so it is treated as a dead branch unless it has
				// visible children.
				if (!menudef.ItemVisible || (Customizer != null && Customizer.Enabler.Enabled && !Customizer.GetMainMenuVisibility(customizationPath.ToString())))
					cmd = new ShowExplorerItemCommand(this, null);
				else if (cmddef != null)
					cmd = cmddef.menuCommand;
				else
					cmd = new ShowExplorerItemCommand(this, commandBuilder(menudef));
				ShowExplorerItemCommand ecmd = cmd as ShowExplorerItemCommand;
				// The last argument flags nodes whose ShowExplorerItemCommand has no item, so that
				// only a container with no view of its own is flagged.
				TreeViewMenu.Node smNode = new TreeViewMenu.Node(menudef.Id, menudef.name, cmd, cmd as IContextMenuContributor, ecmd != null && ecmd.Item == null);
				if (menudef.subMenu != null) {
					smNode.Expanded = false;	// Nodes with children start out collapsed
					AddSubTreeNodes(commandBuilder, smNode, customizationPath, menudef.subMenu);
				}
				// Add the child if it had a menu command for it or it has children (otherwise, skip it as a dead branch) and it actually has a customizable menu item.
				if ((cmd != null && (ecmd == null || ecmd.Item != null)) || smNode.Count > 0)
					container.Add(smNode);
				// Rewinding to just past the "/" keeps this level's prefix, so each sibling's path
				// is built from the same parent path rather than piling up earlier siblings'
				// names.
				customizationPath.Length = subcontainer + 1;
			}
			// Restoring the length on exit leaves the path exactly as the caller passed it, so the
			// parent's loop can keep truncating to its own saved length.
			customizationPath.Length = subcontainer;
		}
		///<summary>
		///Set the node's IExplorerItem as the one to be displayed, updating all controls related to the display, including the pnlTitleContent container.
		///</summary>
		void ShowExplorerItem(IExplorerItem ec) {
			// Re-showing the already displayed item is a no-op, but a null target still runs
			// through so the title area is reset to defaults.
			if (ec == currentControl && currentControl != null)
				return;			// Nothing changed from what is in fact displayed right now.
			// Disconnect from the notifications of the old item
			if (currentControl != null) {
				currentControl.TitleChanged -= TitleChanged;
				currentControl.ThemeManager.SettableValueChanged -= ThemeChanged;
			}
			IExplorerItem oldControl = currentControl;
			// our intended item will be the same whether or not we are able to activate the new value...
			currentControlShouldBe = ec;
			currentControl = ec;
			Key tip = GeneralKeyBuilder.T("");
			if (currentControl != null) {
				var d = currentControl as IDisablerProperties;
				if (d != null && !d.Enabled && d.Tip != null)
					tip = d.Tip;
				else {
					try {
						currentControl.Activate();
						// ZoomView_Click runs after Activate so ReserveControlForDisplay is asked
						// for the new item's control and settings control.
						ZoomView_Click();
						currentControl.TitleChanged += TitleChanged;
						currentControl.ThemeManager.SettableValueChanged += ThemeChanged;
						TitleChanged(this, EventArgs.Empty); // Update the title.
						// An item shown again is dropped from the reclaim list, so it is not
						// reclaimed while it is on display.
						int oldReclaimableIndex = recentlyDeactivatedControls.IndexOf(currentControl);
						if (oldReclaimableIndex >= 0)
							recentlyDeactivatedControls.RemoveAt(oldReclaimableIndex);
						// The old item is deactivated only after the new one is fully set up; on
						// failure it is still deactivated below, after the title has been reset.
						DeactivateOldControl(oldControl);
						return;
					} catch (Exception e) {
						// On a failed activation the item goes back to its initial state and loses
						// both handlers, as the handlers may have been attached before the throw.
						currentControl.ResetToInitialState();
						currentControl.TitleChanged -= TitleChanged;
						if (currentControl.ThemeManager != null)
							currentControl.ThemeManager.SettableValueChanged -= ThemeChanged;
						Application.Instance.DisplayError(new GeneralException(e, KB.K("Unable to display this Explorer pane")));
					}
				}
			}
			// The item is disabled, or failed, or null: nothing is displayed, and the caption
			// shows the disabled item's tip or an empty key.
			currentControl = null;
			lblTitle.Caption = tip;
			// Return the title area to the default theme values
			SetThemeTitleBackgroundColour(DefaultTitleBackgroundColour);
			SetThemeTitleForegroundColour(DefaultTitleForegroundColour);
			SetThemeTitleFont(DefaultTitleFont);
			imgTitle.Value = null;
			// The old item's content and settings control are parked, as nothing takes their place.
			ZoomView_Click();
			// With nothing shown, zoom is switched off, so the tree menu comes back and the user
			// can pick another view.
			if (ZoomMenuItem != null)
				ZoomMenuItem.Value = false;
			DeactivateOldControl(oldControl);
		}
		///<summary>
		///Holds on to recently deactivated controls; once more than recentlyDeactivatedControlsCountLimit are held, the oldest ones are reclaimed.
		///</summary>
		readonly List<IExplorerItem> recentlyDeactivatedControls = new();
		const int recentlyDeactivatedControlsCountLimit = 5;
		void DeactivateOldControl(IExplorerItem oldControl) {
			if (oldControl == null)
				return;
			oldControl.Deactivate();
			recentlyDeactivatedControls.Add(oldControl);
			// A while loop trims to the limit even if the list somehow grew by more than one; with
			// a limit of 5, adding a sixth item reclaims the oldest, at index 0.
			while (recentlyDeactivatedControls.Count > recentlyDeactivatedControlsCountLimit) {
				IExplorerItem ie = recentlyDeactivatedControls[0];
				recentlyDeactivatedControls.RemoveAt(0);
				ie.Reclaim();
			}
		}
		#region TitleBackground/Foreground/FontHandling
		///<summary>
		///Update the background colour for the title area (or its settings spec).
		///</summary>
		void SetThemeTitleBackgroundColour(Color c) {
			pnlTitle.BackgroundColour = c;
			UIBackgroundColour ubc = CurrentSettingsControl as UIBackgroundColour;
			if (ubc != null)
				ubc.BackgroundColour = c;
		}
		///<summary>
		///Update the foreground colour for the title area.
		///</summary>
		void SetThemeTitleForegroundColour(Color c) {
			lblTitle.ForegroundColour = c;
		}
		///<summary>
		///Update the font for the title area.
		///</summary>
		void SetThemeTitleFont(Font f) {
			// A null font keeps the current font.
			if (f == null)
				return;
			lblTitle.FontFamily = f.FontFamily;
			lblTitle.FontSizePoints = f.SizeInPoints;
			lblTitle.FontStyle = f.Style;
		}
		///<summary>
		///Notification event handler from sub-explorer windows that the event data for the theme called for in the 'sender' has changed.
		///</summary>
		void ThemeChanged(object sender, EventArgs e) {
			var s = sender as Settings.ISettableValue;
			if (s != null) {
				if (s.UIIdentification == TitleBackgroundColourTheme)
					SetThemeTitleBackgroundColour((Color)s.Value);
				else if (s.UIIdentification == TitleForegroundColourTheme)
					SetThemeTitleForegroundColour((Color)s.Value);
				else if (s.UIIdentification == TitleFontTheme)
					SetThemeTitleFont((Font)s.Value);
			}
		}
		#endregion
		void TitleChanged(object sender, EventArgs e) {
			lblTitle.Caption = currentControl.Title;
			// Theme values are read from the new item on each title change, so the title bar takes
			// that item's colours and font.
			SetThemeTitleFont((Font)currentControl.ThemeManager.GetSettableValue(TitleFontTheme));
			SetThemeTitleBackgroundColour((Color)currentControl.ThemeManager.GetSettableValue(TitleBackgroundColourTheme));
			SetThemeTitleForegroundColour((Color)currentControl.ThemeManager.GetSettableValue(TitleForegroundColourTheme));
			// The image is shown only if an icon exists; without an icon the image is cleared even
			// if the item has one.
			if (currentControl.Icon != null) {
				base.ContainingForm.Icon = UIFactory.ComposeFormIcon(currentControl.Icon);
				imgTitle.Value = currentControl.Image;
			} else {
				base.ContainingForm.Icon = DefaultFormIcon;
				imgTitle.Value = null;
			}
		}
		/// <summary>
		/// Reset all TreeItems to their initial state.
		/// </summary>
		void ResetAllNodes() {
			ResetAllNodes(tvMenu.RootNode);
		}
		///<summary>
		///Recursively navigate the menu tree notifying all children attached through ShowExplorerItemCommand of the ResetToInitialState event.
		///</summary>
		void ResetAllNodes(TreeViewManager.Node collection) {
			if (collection == null)
				return;
			var childcount = collection.Count;
			// Children are walked in reverse and depth-first, so each subtree is reset before its
			// parent node's item.
			while (--childcount >= 0) {
				ResetAllNodes(collection[childcount]);
				var cmd = (collection[childcount] as TreeViewMenu.Node).Command as ShowExplorerItemCommand;
				if (cmd != null) {
					var ie = cmd.Item;
					if (ie != null)
						ie.ResetToInitialState();
				}
			}
		}
		#endregion
		#region TreeViewExplorerState and GetState/SetState
		public class TreeViewExplorerState {
			protected TreeViewExplorerState() {
			}
		}
		///<summary>
		///Get a description of the carefully/manually cached contents of the TreeViewExplorer at the time it is called.
		///</summary>
		public TreeViewExplorerState GetState() {
			return new TreeViewExplorerStateImplementation(this);
		}
		class TreeViewExplorerStateImplementation : TreeViewExplorerState {
			public readonly ExplorerItemState CurrentExplorerItemState;
			public readonly TreeViewMenu.TreeViewMenuState MenuState;
			public readonly object ZoomMenuItemValue;
			public TreeViewExplorerStateImplementation(TreeViewExplorer state) {
				CurrentExplorerItemState = state.currentControl == null ? null : state.currentControl.GetState();
				MenuState = state.tvMenu.GetState();
				ZoomMenuItemValue = state.ZoomMenuItem?.Value;
			}
		}
		///<summary>
		///Set the state of the TreeViewExplorer from the result of a previous GetState for this TreeViewExplorer,
		///restoring the zoom setting and the menu state.
		///</summary>
		public void SetState(TreeViewExplorerState state) {
			// The state must come from GetState; any other subclass makes this cast throw.
			TreeViewExplorerStateImplementation i = (TreeViewExplorerStateImplementation)state;
			if (ZoomMenuItem != null)
				ZoomMenuItem.Value = i.ZoomMenuItemValue;
			tvMenu.SetState(i.MenuState);
		}
		/// <summary>
		/// Set the initial state of the TreeViewExplorer from a previous state saved from this same TreeViewExplorer.
		/// A null state simulates a pick of the first command in the menu.
		/// A non-null state also restores the explorer item state if it belongs to the item that ends up displayed.
		/// </summary>
		public void SetInitialState(TreeViewExplorerState state) {
			// Simulate the user selecting the first view item to get the initial state
			// unless a state is provided
			if (state != null) {
				SetState(state);
				var itemState = ((TreeViewExplorerStateImplementation)state).CurrentExplorerItemState;
				// if the state has an item state for the displayed item, it overrides the initial state of that item.
				if (currentControl != null && itemState != null && itemState.Id == currentControl.Id)
					currentControl.SetState(itemState);
			} else
				tvMenu.SelectFirstCommand();
		}
		#endregion
	}
}
