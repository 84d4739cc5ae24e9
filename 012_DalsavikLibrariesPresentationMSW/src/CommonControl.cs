/*
 * Builds the Windows presentation for a CommonLogic object. Entries in LogicObject.Commands become
 * drop-down buttons, collected in a button row that is created on first use, or become menu items
 * nested in submenus. A command with parameters gets one input control per parameter, and each
 * input is registered in LogicObject.TblLeafNodeInfoCollection. The command is then wrapped in a
 * MultiCommandIfAllEnabled that holds a ValueStatusDisabler for each input. CreateControl extends
 * the base control creation by wrapping reference-showing browse controls. The button row is null
 * until AddButton runs, so RightJustifyLastButton needs an earlier AddButton.
 */
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.Libraries.DBAccess;
using Dalsavik.Libraries.Translation;
using System.Data;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.Presentation.MSWindows {
	public abstract class CommonControl : CommonControlBase, ICommonUI {
		protected CommonControl(UIFactory uiFactory, IDisablerProperties enabler)
			: base(uiFactory, enabler) {
		}

		protected const int ControlSpacing = 4;
		protected const int ButtonControlSpacing = 8;
		/// <summary>
		/// Every method here that produces a button goes through this one. It creates the row on
		/// first use, with ButtonControlSpacing between buttons, and then appends the control.
		/// </summary>
		protected void AddButton(IContainable ctrl) {
			if (ButtonPanel == null)
				ButtonPanel = new ButtonRowPanel(UIFactory, ButtonControlSpacing);
			ButtonPanel.Add(ctrl);
		}
		/// <summary>
		/// If no button was ever added, nothing is added here, so a control without commands gets
		/// no empty row.
		/// </summary>
		protected void AddButtonPanelToSelf() {
			if (ButtonPanel != null)
				Add(ButtonPanel);
		}
		protected IContainable GetButtonPanel() {
			return ButtonPanel;
		}
		/// <summary>
		/// All qualifying entries, top-level and nested, share one drop-down. Entries with
		/// parameters are skipped because createParameters is false. No button is added when no
		/// entry qualified.
		/// </summary>
		protected void CreateSingleDropDownCommandButton() {
			UIDropDownButton latency = null;
			foreach (CommonLogicBase.CommandNode.Entry e in LogicObject.Commands.Nodes)
				ConvertSingleCommandNodeToDropDownButton(e, ref latency, false, false);
			if (latency != null) {
				AddButton(latency);
			}
		}

		/// <summary>
		/// Appends e and then its subnodes to ddb, creating the drop-down on first use. An entry is
		/// added only if it has a contextual command and either has no parameters or
		/// createParameters is true. Subnodes are always visited with createParameters false, so
		/// parameter inputs are built only for the top-level entry.
		/// </summary>
		private void ConvertSingleCommandNodeToDropDownButton(CommonLogicBase.CommandNode.Entry e, ref UIDropDownButton ddb, bool createParameters, bool autoSelect) {
			if (e.ContextualCommand != null)
				if ((e.Parameters == null || e.Parameters.Length == 0) || createParameters) {
					ICommand c = e.ContextualCommand;
					// Each parameter's label and input go into the button row before the drop-down
					// itself. Each input is also registered as a leaf-node info under its column,
					// so the logic can read its value.
					if (e.Parameters != null && e.Parameters.Length != 0) {
						for (int j = 0; j < e.Parameters.Length; ++j) {
							TblUnboundControlNode up = e.Parameters[j];
							Key l = up.Label;
							DCol c3 = TblLayoutNode.GetDCol(up);
							Fmt f = new Fmt(up.ReferencedType, null, c3, up);
							Settings.Container t = new Settings.TblLayoutNodeContainer(LogicObject.SettingsContainer, up);
							IInputControl xinput = XAFControls.CreateXAFControl(UIFactory, DB, up.ReferencedType, null, null, ref l, f, t);
							Fmt.NotifyCreateHandlers(f, LogicObject, xinput);
							Fmt.InitializeValue(f, LogicObject, xinput, t);
							if (l != null)
								AddButton(UIFactory.CreateLabel(l));
							AddButton(xinput);
							CommonLogicBase.TblLayoutNodeInfoBase info = CreateTblLayoutNodeInfo(up, f, xinput, null, null);
							info.BareControl = xinput;
							info.Label = up.Label;
							info.InLine = false;
							LogicObject.TblLeafNodeInfoCollection.Add(info, c3);
							// The command is wrapped on the first parameter only. Later parameters
							// add their disablers to the same wrapper.
							if (!(c is MultiCommandIfAllEnabled))
								c = new MultiCommandIfAllEnabled(c);
							((MultiCommandIfAllEnabled)c).Add(new ValueStatusDisabler(xinput));
						}
					}
					if (ddb == null)
						ddb = UIFactory.CreateDropDownButton(autoSelect);
					// Without an image the entry's Caption is used; with one, its MenuCaption and
					// the image are used.
					if (e.CaptionImage == null)
						ddb.AddCommand(e.Caption, c, null);
					else
						ddb.AddCommand(e.MenuCaption, c, e.CaptionImage);
					if (e.CreatedHandler != null)
						e.CreatedHandler(ddb);
				}
			if (e.Subnodes != null)
				foreach (CommonLogicBase.CommandNode.Entry s in e.Subnodes.Nodes)
					ConvertSingleCommandNodeToDropDownButton(s, ref ddb, false, autoSelect);
		}

		/// <summary>
		/// Unlike CreateSingleDropDownCommandButton, each top-level entry gets its own
		/// auto-selecting drop-down, preceded by its parameter inputs. The count returned covers
		/// only drop-downs actually added. A top-level entry with no qualifying command in its
		/// subtree adds nothing.
		/// </summary>
		protected int CreateIndividualCommandButtonsWithParameters() {
			int nButtons = 0;
			foreach (CommonLogicBase.CommandNode.Entry e in LogicObject.Commands.Nodes) {
				UIDropDownButton latency = null;
				ConvertSingleCommandNodeToDropDownButton(e, ref latency, true, true);
				if (latency != null) {
					AddButton(latency);
					++nButtons;
				}
			}
			return nButtons;
		}

		/// <summary>
		/// Needs at least one earlier AddButton call; before that, ButtonPanel is null.
		/// </summary>
		protected void RightJustifyLastButton() {
			ButtonPanel.PutLastButtonOnTheRight();
		}

		internal virtual void AddOperationMenuItems(IMenuItemContainer menuitems, bool contextAvailable) {
			GetSubMenuContents(menuitems, LogicObject.Commands, contextAvailable);
		}

		/// <summary>
		/// Mirrors the command tree as menus. A submenu that ends up with one item has that item
		/// moved into the parent, and an empty submenu is dropped. Entries with parameters never
		/// become menu items. contextAvailable picks the contextual or the context-free command,
		/// and an entry is skipped when the picked command is null.
		/// </summary>
		private void GetSubMenuContents(IMenuItemContainer menuitems, CommonLogicBase.CommandNode node, bool contextAvailable) {
			foreach (CommonLogicBase.CommandNode.Entry e in node.Nodes) {
				if (e.Subnodes != null) {
					ISubMenu subMenu = UIFactory.CreateSubMenu(e.MenuCaption, null);
					GetSubMenuContents(subMenu, e.Subnodes, contextAvailable);
					uint n = subMenu.Count;
					if (n != 0) {
						if (n == 1)
							menuitems.AddAllFrom(subMenu);
						else
							menuitems.Add(subMenu);
					}
				}
				else if (e.Parameters == null || e.Parameters.Length == 0) {
					ICommand cmd = contextAvailable ? e.ContextualCommand : e.ContextFreeCommand;
					if (cmd != null) {
						IContainableMenuItem v = UIFactory.CreateCommandMenuItem(e.MenuCaption, cmd, UIKeys.None, e.CaptionImage);
						menuitems.Add(v);
						if (e.CreatedHandler != null)
							e.CreatedHandler(v);
					}
				}
			}
		}
		/// <summary>
		/// Narrows the base property to CommonLogic. The setter goes through the base, which also
		/// queues the object for disposal.
		/// </summary>
		public new CommonLogic LogicObject {
			get {
				return (CommonLogic)base.LogicObject;
			}
			set {
				base.LogicObject = value;
			}
		}
		private ButtonRowPanel ButtonPanel;
		#region ICommonUI Members

		/// <summary>
		/// A null base result passes through unchanged. For a field that shows references and was
		/// built as a BrowseControl, the browser's command disablers are registered with the logic.
		/// Both the checked and unchecked controls are then replaced by a BrowsetteWrapper, and the
		/// browse control is forced to finish its setup.
		/// </summary>
		public override CommonLogicBase.TblLayoutNodeInfoBase CreateControl(TblLeafNode leafNode, TypeInfo.TypeInfo referencedType, Fmt fmt, Settings.Container settingsContainer, MultiDisablerIfAllEnabled writeableDisabler, MultiDisablerIfAllEnabled enabledDisabler, Key labelContext, Key labelSuffix = null) {
			CommonLogicBase.TblLayoutNodeInfo result = (CommonLogicBase.TblLayoutNodeInfo)base.CreateControl(leafNode, referencedType, fmt, settingsContainer, writeableDisabler, enabledDisabler, labelContext, labelSuffix);
			Fmt.ShowReferencesArg showReferences = Fmt.GetShowReferences(fmt);
			if (showReferences != null) {
				var browsette = result?.BareControl as BrowseControl;
				if (browsette != null) {
					LogicObject.AddBrowsetteCommandDisablers(browsette.BrowserLogic);
					result.CheckedControl = result.UncheckedControl = new BrowsetteWrapper(referencedType, browsette.BrowserLogic, showReferences.ReferencingLink);
					browsette.ForceCompleteSetup();
				}
			}
			return result;
		}
		public UIForm Form {
			get {
				return base.ContainingForm;
			}
		}
		/// <summary>
		/// The leaf node info is found by Id and must be a TblLayoutNodeInfo. With no browser
		/// logic, a fresh StoredValue over the universe type stands in for the browser sink.
		/// </summary>
		public Sink GetSubBrowserSink(object Id, BrowserInitTarget valInSubBrowser) {
			BrowseLogic subBrowserLogic = ((CommonLogicBase.TblLayoutNodeInfo)LogicObject.TblLeafNodeInfoCollection.FindById(Id)).BrowserLogic;
			if (subBrowserLogic == null)
				return new StoredValue(ObjectTypeInfo.Universe);	// to avoid crash when updated TtA
			else
				return subBrowserLogic.GetSinkForInit(valInSubBrowser);
		}
		/// <summary>
		/// The info registered under id must be a TblLayoutNodeInfo, because it is cast directly.
		/// </summary>
		public Sink GetControlSink(object id) {
			return ((CommonLogicBase.TblLayoutNodeInfo)LogicObject.TblLeafNodeInfoCollection.FindById(id)).CheckedControlNotifyingValue;
		}
		#endregion

		public abstract bool HandleConcurrencyError(XAFClient db, DBConcurrencyException e);
		public abstract NotifyingSource GetControlNotifyingSource(object Id, out bool needsContext);
		public abstract NotifyingSource GetControlUncheckedNotifyingSource(object Id, out bool needsContext);

		protected abstract void CreateCommands();
		protected abstract void CreateControlContent();
	}
}	// namespace Dalsavik.Libraries.Presentation.MSWindows
