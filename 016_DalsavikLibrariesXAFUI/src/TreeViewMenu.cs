using System;
using System.Collections.Generic;
using System.Drawing;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// Represents the standard container for a UIList which will be managed by the TextTreeViewManager to function
	/// as a navigable tree menu of commands/submenus
	/// </summary>
	public class TreeViewMenu : PanelProxy {
		/// <summary>
		/// A delegate used to return a list of fonts for use in rendering a TreeViewMenu. This will be passed back to be installed as the
		/// FontList of the list returned by CreateTreeViewMenu()
		/// </summary>
		public delegate System.Drawing.Font[] GetPresentationFontList(Font defaultFont);
		/// <summary>
		/// Gets the internal TextTreeViewManager that displays information in this menu
		/// </summary>
		private readonly TextTreeViewManager Manager;
		/// <summary>
		/// The list control that displays the menu.
		/// </summary>
		private readonly ITreeStructuredListComboControl List;

		public TreeViewMenu(UIFactory uiFactory, GetPresentationFontList getFontList)
			: base(uiFactory.CreatePanel(null)) {
			SetupCenterOverlayPanel();
			// The list's values are the Node objects themselves, so no distinct id dictionary is
			// needed.
			List = (ITreeStructuredListComboControl)uiFactory.CreateList(Dalsavik.Libraries.TypeInfo.ObjectTypeInfo.NonNullUniverse, null, UIListStyles.SingleRowValue | UIListStyles.ListPresentation, null);
			List.Border = UIBorders.Normal;
			List.FontList = getFontList(List.DefaultFont);
			Add(List);
			Manager = new NodeManager(uiFactory, List);
			// Hook up the execution of the command to the click
			List.Notify += delegate {
				// Only a valid, non-null selection runs its command; the value must be a
				// TreeViewMenu.Node.
				if (List.ValueStatus == null && List.Value != null)
					Dalsavik.Libraries.XAF.UI.Command.InvokeCommandWithErrorDisplay(((Node)List.Value).Command);
			};
		}

		/// <summary>
		/// Gets the internal abstract root node for use in adding top level nodes
		/// </summary>
		public TreeViewManager.Node RootNode {
			get {
				return Manager.RootNode;
			}
		}

		/// <summary>
		/// Captures and returns the state for this menu and its root nodes
		/// </summary>
		/// <returns>The state information for the tree view menu.</returns>
		public TreeViewMenuState GetState() {
			return new TreeViewMenuStateImplementation(this);
		}

		/// <summary>
		/// Sets the state of the internal tree view menu to represent the TreeViewMenuState supplied.
		/// </summary>
		public void SetState(TreeViewMenuState state) {
			TreeViewMenuStateImplementation mState = (TreeViewMenuStateImplementation)state;
			// A selected node that is not found gives null, and then the first command is selected
			// instead.
			this.List.Value = SetNodeStatesAndGetSelectedNode(Manager.RootNode, (TreeViewMenuStateImplementation)state);
			// In case this doesn't work, select the first item.
			if (List.ValueStatus != null)
				SelectFirstCommand();
			List.SetFocus();
		}

		/// <summary>
		/// Recursively sets the state for all the nodes of the menu
		/// </summary>
		private Node SetNodeStatesAndGetSelectedNode(TreeViewManager.Node nodes, TreeViewMenuStateImplementation state) {
			Node selectedNode = null;
			for (int i = 0; i < nodes.Count; i++) {
				Node n = (Node)nodes[i];
				TreeViewManager.NodeState nState;
				// Restore the state of each node that was saved
				if (state.NodeStates.TryGetValue(n.Id, out nState)) {
					n.SetState(nState);
				}
				// Find the previously selected node
				if (n.Id == state.SelectedNodeId) {
					selectedNode = n;
				}
				// If this node has children, then traverse them
				if (n.Count > 0) {
					Node newSelectedNode = SetNodeStatesAndGetSelectedNode(nodes[i], state);
					if (newSelectedNode != null)
						selectedNode = newSelectedNode;
				}
			}
			return selectedNode;
		}

		/// <summary>
		/// Selects the first command of the menu. Typically to be called if the SetState command is unable to determine a selected item,
		/// and otherwise when the menu is made visible.
		/// </summary>
		public void SelectFirstCommand() {
			if (Manager.RootNode.Count > 0) {
				// A single top-level node is opened so its commands are visible at once.
				if (Manager.RootNode.Count == 1)
					Manager.RootNode.First.Expanded = true;
				List.Value = Manager.RootNode.First;
			}
		}

		/// <summary>
		/// Selects a matching command in the list based on the command interface object.
		/// </summary>
		/// <param name="node">The command to select</param>
		public void SelectMatchingCommand(Node node) {
			List.Value = node;
		}

		/// <summary>
		/// The class with state for this tree view.
		/// </summary>
		public class TreeViewMenuState {
			protected TreeViewMenuState() { }
		}
		/// <summary>
		/// A class to hold the state of this menu
		/// </summary>
		private class TreeViewMenuStateImplementation : TreeViewMenuState {
			/// <summary>
			/// The id of the node which is to be selected.
			/// </summary>
			public readonly Guid SelectedNodeId;
			/// <summary>
			/// A dictionary of the node ids with their node states
			/// </summary>
			public readonly Dictionary<Guid, TreeViewManager.NodeState> NodeStates = new Dictionary<Guid, TreeViewManager.NodeState>();

			public TreeViewMenuStateImplementation(TreeViewMenu tvMenu) {
				// Saving state requires a selected node; a null value makes this throw.
				SelectedNodeId = ((Node)tvMenu.List.Value).Id;
				GetNodeStates(tvMenu);
			}

			private void GetNodeStates(TreeViewMenu tvMenu) {
				GetAllNodeStates(tvMenu.RootNode);
			}
			private void GetAllNodeStates(TreeViewManager.Node collection) {
				if (collection == null)
					return;
				int i = collection.Count;
				while (--i >= 0) {
					Node n = (Node)collection[i];
					// Dictionary.Add throws if two nodes share an id.
					NodeStates.Add(n.Id, n.GetState());
					GetAllNodeStates(collection[i]);
				}
			}
		}

		/// <summary>
		/// A class derived from TextTreeViewManager.Node to act as a leaf node in a TreeViewMenu
		/// </summary>
		public class Node : TextTreeViewManager.Node, IDisablerProperties {
			/// <summary>
			/// The unique id for this node.
			/// </summary>
			public readonly Guid Id;
			/// <summary>
			/// The command executed by this node
			/// </summary>
			public readonly ICommand Command;
			// so we can contribute menu items back at ContributeMenuItems() call time.
			private readonly IContextMenuContributor ContextMenuContributor;
			// Placeholder nodes are used to display a section until it is supported
			private bool IsPlaceHolderNode;

			public override TreeViewManager.NodeState GetState() {
				return new NodeStateImplementation(this);
			}

			public override void SetState(TreeViewManager.NodeState nodeState) {
				base.SetState(nodeState);
			}

			public Node(Guid id, Translation.Key key, ICommand command, IContextMenuContributor contextMenuContributor, bool isPlaceholderNode) {
				Id = id;
				this.Command = command;
				this.IsPlaceHolderNode = isPlaceholderNode;
				ContextMenuContributor = contextMenuContributor;
				if (key != null)
					Text = key.Translate();
			}
			/// <summary>
			/// Contributes menu items to the top-level list - this version also delegates to its context-sensitive participant.
			/// </summary>
			/// <param name="point">If the menu items depend on a mouse position, the point on the screen that is relevant</param>
			/// <param name="menuitems">The menu item container to collect the menu items</param>
			public override void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
				if (ContextMenuContributor != null)
					ContextMenuContributor.ContributeMenuItems(point, menuitems);
				base.ContributeMenuItems(point, menuitems);
			}
			/// <summary>
			/// Contributes menu items to the top-level list - this version also delegates to its context-sensitive participant.
			/// </summary>
			/// <param name="menuitems">The menu item container to collect the menu items</param>
			public override void ContributeMenuItems(IMenuItemContainer menuitems) {
				if (ContextMenuContributor != null)
					ContextMenuContributor.ContributeMenuItems(menuitems);
				base.ContributeMenuItems(menuitems);
			}
			protected override void OnTransferNode() {
				base.OnTransferNode();
				// If this node is a placeholder node, render it in a different font
				Manager.ManagedControl.RowFontIndex = IsPlaceHolderNode ? 1 : 0;
			}

			public Translation.Key Tip {
				get {
					return Command.Tip;
				}
			}

			public bool Enabled {
				get {
					return Command.Enabled;
				}
			}

			public event IEnabledChangedEvent EnabledChanged {
				add {
					Command.EnabledChanged += value;
				}
				remove {
					Command.EnabledChanged -= value;
				}
			}
			protected class NodeStateImplementation : TreeViewManager.Node.NodeStateImplementation {
				public readonly Guid Id;
				public NodeStateImplementation(Node n)
					: base(n) {
					Id = n.Id;
				}
			}
		}
		/// <summary>
		/// Overrides the default behaviour of the TextTreeViewManager to change the behaviour for root nodes as not to display
		/// +/- signs extending from the root level.
		/// </summary>
		private class NodeManager : TextTreeViewManager {
			public NodeManager(UIFactory uiFactory, ITreeStructuredListComboControl ctrl)
				: base(uiFactory, ctrl, false) {
				// The menu shows no plus and minus signs at the top level and keeps those nodes
				// open.
				ExpandableRootNodes = false;
			}
		}
	}
}
