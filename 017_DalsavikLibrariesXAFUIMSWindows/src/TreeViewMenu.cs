using System.Drawing;
using System.Windows.Forms;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.XAF.UI.MSWindows
{
	/// <summary>
	/// TreeViewMenu handles a hierarchy of commands (with intermediate nodes displayed but selectable/clickable only if
	/// they have an associated command).
	/// The class is derived from class <see cref="SingleSelectionListBox"/> for use with <see cref="SubordinateWindow"/> but the additional
	/// approach used makes the use of the Value property (of type ICommand) non-standard in that the value is actually returned when
	/// the user clicks an item in the list.
	/// </summary>
	public partial class TreeViewMenu : SingleSelectionListBox
	{
		/// <summary>
		/// This class represents a "Node"/item to appear in this TreeViewMenu.
		/// </summary>
		public partial class Node : TextTreeViewManager.Node, IDisablerProperties
		{
			/// <summary>
			/// Initialize a menu node, optionally with a keyless Command, and provide an optional list of menu items per object instance this node is
			/// associated with (via its nodeId and ancestors nodeIds).
			/// </summary>
			public Node(Key key, ICommand command, IContextMenuContributor contextMenuContributor)
			{
				// The command also serves as the node's list id and its enabled state, so nodes
				// without one cannot use those members.
				Command = command;
				ContextMenuContributor = contextMenuContributor;
				if (key != null)
					Text = key.Translate();
			}
			/// <summary>
			/// Overrides the default computation of the ListId that is unique for this node so that we can store commands directly in the nodes
			/// and still have them map to unique ListIds (commands are singletons with respect to identity).
			/// </summary>
			protected override object ListId { get { return Command; } }

			/// <summary>
			/// Combine the commands applicable to an instance of the node being shown at the user's specific selection point together with the
			/// commands that apply generically to all instances of the node.
			/// </summary>
			public override void ContributeMenuItems(System.Drawing.Point point, System.Windows.Forms.Menu.MenuItemCollection menuitems)
			{
				// Contribute the context menu commands for the point the user clicked.
				if (ContextMenuContributor != null)
					ContextMenuContributor.ContributeMenuItems(point, menuitems);

				// and now contribute the generic ones.
				base.ContributeMenuItems(point, menuitems);
			}
			/// <summary>
			/// Combine the commands applicable to an instance of the node being shown at the user's current selection point together with the
			/// commands that apply generically to all instances of the node.
			/// </summary>
			public override void ContributeMenuItems(System.Windows.Forms.Menu.MenuItemCollection menuitems)
			{
				// Contribute the context menu commands - with the current selection.
				if (ContextMenuContributor != null)
					ContextMenuContributor.ContributeMenuItems(menuitems);

				// and now contribute the generic ones.
				base.ContributeMenuItems(menuitems);
			}
			/// <summary>
			/// Return text indicating the action that will be performed when the item is selected.
			/// </summary>
			public Key Tip { get { return ((IDisablerProperties)Command).Tip; } }
			/// <summary>
			/// Indicates whether the item is enabled
			/// </summary>
			public bool Enabled { get { return ((IDisablerProperties)Command).Enabled; } }
			/// <summary>
			/// Event delegate used by IDisablerProperties notifying the client of a change to the Enabled property.
			/// </summary>
			public event IEnabledChangedEvent EnabledChanged {
				// Handlers are attached to the command itself, so every node sharing a command
				// sees the same enabled changes.
				add { ((IDisablerProperties)Command).EnabledChanged += value; }
				remove { ((IDisablerProperties)Command).EnabledChanged -= value; }
			}
		}
		private class NodeManager : TextTreeViewManager
		{
			public NodeManager(TreeViewMenu ctrl)
				: base(ctrl)
			{
				// Root nodes cannot be expanded or collapsed by the user.
				ExpandableRootNodes = false;
				// List ids are the commands, so each command may appear only once in the tree.
				UseDistinctListIdDictionary();
			}
		}
		/// <summary>
		/// Returns the tree data manager object.
		/// </summary>
		public TreeViewManager.NodeCollection/*!*/ Roots { get { return Manager.Roots; } }

		/// <summary>Create a TreeViewMenu</summary>
		public TreeViewMenu() : base(ObjectTypeInfo.NonNullUniverse, null, null, false, false)
		{
			Manager = new NodeManager(this);
			// Choosing an item runs its command through the notification handler below.
			Notify += dc;
		}
		/// <summary>
		/// Copy the state from from to this. Used to track the user navigation that is otherwise lost between menu invocations.
		/// </summary>
		public void CopyStateAndValue(TreeViewMenu from)
		{
			// We expect Value to be null on entry because if we are in this code e.g. SubordinateWindow.ItemControlAs for the old TreeViewMenu, meaning
			// the user cancelled all navigation...OR the user continued navigation down the tree but did not pick anything yet, so the old Value
			// could have remained set if the tree we are copying from had a previosuly selected node that we just copied from. Resetting from null means
			// there will be no initial selection once we copy the selection state (but the nodes will have the same expansion), which is the preferred
			// behaviour because it perpetuates the "lost" state of the navigation.
			Value = setTreeViewState(Manager.Roots, from.Manager.Roots, from.Value);
		}
		/// <summary>
		/// Both trees must have the same shape: each level is walked by index and assumes the old
		/// tree has at least as many nodes there.
		/// </summary>
		private object setTreeViewState(TreeViewManager.NodeCollection/*!*/ newNodes, TreeViewManager.NodeCollection/*!*/ oldNodes, object oldValue)
		{
			object selection = null;
			for (int i = 0; i < newNodes.Count; ++i)
			{
				newNodes[i].Expanded = oldNodes[i].Expanded;
				// A match deeper in the tree overrides one found higher up, and later siblings
				// override earlier ones.
				if (((Node)oldNodes[i]).Command == oldValue)
					selection = ((Node)newNodes[i]).Command;
				if (newNodes[i].Children != null)
				{
					object selInChild = setTreeViewState(newNodes[i].Children, oldNodes[i].Children, oldValue);
					if (selInChild != null)
						selection = selInChild;
				}
			}
			// Returns null when the old value matches no node, leaving nothing selected.
			return selection;
		}
		/// <summary>
		/// Select the first command node to exist in the tree.
		/// </summary>
		public void SelectFirstCommand()
		{
			// On an empty tree nothing is selected.
			if (Manager.Roots.Count > 0)
			{
				// A lone root is expanded so its children are visible at once.
				if (Manager.Roots.Count == 1)
					Manager.Roots[0].Expanded = true;
				Value = ((Node)Manager.Roots[0]).Command;
			}
		}

		private void dc()
		{
			// The command runs only for a valid, non-null selection, so clearing the value or a
			// selection with a status never invokes anything.
			if (ValueStatus == null && Value != null)
				Command.InvokeCommandWithErrorDisplay((ICommand)Value);
		}
	}
}
