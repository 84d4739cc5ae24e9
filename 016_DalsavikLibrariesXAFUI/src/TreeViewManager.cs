using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Collections;

namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// A TreeView-type UIForm that holds TreeGlyphs as data items and is intimate with the internals of the ListTextBoxCombination.
	/// </summary>
	public class TreeViewManager {
		/// <summary>
		/// An object that holds optimized information about the node list state.
		/// </summary>
		public class NodeState {
			protected NodeState() { }
		}

		/// <summary>
		/// A TreeViewManager.Node represents all applicable information associated with a fully visible tree branch.
		/// </summary>
		public class Node : Collections.FastArrayList.Node, IContextMenuContributor {
			/// <summary>
			/// The class with implementation-specific methods and tree-like functionality.
			/// </summary>
			protected internal TreeViewManager Manager {
				get {
					return pManager;
				}
			}
			private TreeViewManager pManager;

			/// <summary>
			/// A class holding parameters to be recorded and optimized for initial construction.
			/// </summary>
			protected class NodeStateImplementation : NodeState {
				public readonly bool Expanded;
				public NodeStateImplementation(Node n) {
					Expanded = n.Expanded;
				}
			}

			/// <summary>
			/// Context Menu Item for Expand and Collapse.
			/// </summary>
			private class ExpandCollapseCommand : ICommand, IDisablerProperties {
				private Node Target;
				private bool Setting;
				public ExpandCollapseCommand(Node node, bool expanded) {
					Target = node;
					Setting = expanded;
				}
				public void Execute() {
					if (Target.Manager != null)
						Target.Manager.ManagedControl.PreserveScrollPosition(Target.ListId);
					Target.Expanded = Setting;
				}
				public bool RunElevated {
					get {
						return false;
					}

				}
				public event IEnabledChangedEvent EnabledChanged {
					add { }
					remove { }
				}
				public bool Enabled {
					get {
						return true;
					}
				}
				/// <summary>
				/// The ToolTipText used when this command is active.
				/// </summary>
				public Translation.Key Tip {
					get {
						return Setting ? KB.K("Show the children of this record") : KB.K("Hide the children of this record");
					}
				}
			}

			/// <summary>
			/// Context Menu Item for Expand and Collapse all.
			/// </summary>
			private class ExpandCollapseAllCommand : ICommand, IDisablerProperties {
				private Node Target;
				private bool Setting;
				private bool Recursive;
				/// <summary>
				/// Expanding sets a node before its children and collapsing sets it after them, so
				/// each child changes while its parent still shows it and the rows it hides or
				/// shows are handled top-down.
				/// </summary>
				private void RecursiveExpandCollapse(Node n, bool expanded) {
					if (expanded)
						n.Expanded = expanded;
					if (n.Children != null) {
						int i = n.Children.Count;
						// Children are walked from last to first; the result is the same as a
						// forward walk because only Expanded is changed, not the child list.
						while (--i >= 0) {
							RecursiveExpandCollapse((Node)n.Children[i], expanded);
						}
					}
					if (!expanded)
						n.Expanded = expanded;
				}
				public ExpandCollapseAllCommand(Node node, bool expanded, bool recursive) {
					Target = node;
					Setting = expanded;
					Recursive = recursive;
				}
				public void Execute() {
					if (Target.Manager != null) {
						Target.Manager.ManagedControl.PreserveScrollPosition(Target.ListId);
						// Batch updates bracket the whole sweep so the control repaints once
						// instead of once per node.
						Target.Manager.ManagedControl.BeginBatchUpdate();
					}
					// Acts on every sibling of Target, Target included, through the parent's child
					// list; Target must have a parent or this throws.
					int i = Target.Parent.Count;
					while (--i >= 0) {
						if (Recursive)
							RecursiveExpandCollapse(Target.Parent[i], Setting);
						else
							Target.Parent[i].Expanded = Setting;
					}
					if (Target.Manager != null)
						Target.Manager.ManagedControl.EndBatchUpdate();
				}
				public bool RunElevated {
					get {
						return false;
					}
				}
				public event IEnabledChangedEvent EnabledChanged {
					add { }
					remove { }
				}
				public bool Enabled {
					get {
						return true;
					}
				}
				/// <summary>
				/// The ToolTipText used when this command is active.
				/// </summary>
				public Translation.Key Tip {
					get {
						return Setting ? KB.K("Show the children of this record and its siblings") : KB.K("Hide the children of this record and its siblings");
					}
				}
			}

			public Node() {
				pExpanded = true;
			}

			internal Node(TreeViewManager manager) {
				pExpanded = true;
				pManager = manager;
			}

			/// <summary>
			/// A reference to the control to which this node was added.  Null if the node has not been added to a tree structure.
			/// </summary>
			internal ITreeStructuredListComboControl AssignedControl {
				get {
					return Manager == null ? null : Manager.ManagedControl;
				}
			}

			/// <summary>
			/// Children are cleared before this node so each descendant leaves the dictionary while
			/// pManager is still set; pManager must not be null here.
			/// </summary>
			private void ClearManager() {
				int i = Count;
				while (--i >= 0)
					this[i].ClearManager();
				if (pManager.NodeDictionary != null)
					pManager.NodeDictionary.Remove(ListId);
				pManager = null;
			}

			/// <summary>
			/// Recurse down the tree assigning this node and all descendants to the manager.
			/// </summary>
			private void SetManager(TreeViewManager value) {
				pManager = value;
				if (pManager.NodeDictionary != null)
					pManager.NodeDictionary[ListId] = this;
				int i = Count;
				while (--i >= 0)
					this[i].SetManager(pManager);
			}

			private bool pExpanded;
			/// <summary>
			/// Determines if this node is expanded.
			/// </summary>
			public bool Expanded {
				get {
					return pExpanded;
				}
				set {
					if (value == pExpanded)
						return;
					// With non-expandable root nodes, a top-level node silently refuses to
					// collapse, which keeps its rows always shown.
					if (!value && Manager != null && !Manager.ExpandableRootNodes && Parent == Manager.RootNode)
						return;	// Never collapse the top level if that feature is not enabled.
					pExpanded = value;
					// A leaf has no rows to show or hide, so only the flag changes; its glyph
					// stays NoAction because Count is zero.
					if (Children != null) {
						// When this node itself is hidden, its children stay hidden whatever the
						// flag, so only the glyph is refreshed.
						if (ShouldBeVisible) {
							if (pManager != null)
								pManager.ManagedControl.BeginBatchUpdate();
							for (int i = 0; i < Count; i++)
								if (pExpanded)
									this[i].OnPossiblyBecomingVisible();
								else
									this[i].OnPossiblyBecomingHidden();
							UpdateGlyph();
							if (pManager != null)
								pManager.ManagedControl.EndBatchUpdate();
						}
						else
							UpdateGlyph();
					}
				}
			}

			/// <summary>
			/// Returns an object that represents the state of the node, its expanded status.
			/// </summary>
			/// <returns>An object representing all state.</returns>
			public virtual NodeState GetState() {
				return new NodeStateImplementation(this);
			}

			/// <summary>
			/// Sets all the values for this node based on the incoming optimized state object.
			/// </summary>
			public virtual void SetState(NodeState nodeState) {
				// Throws InvalidCastException if the state came from a class other than
				// NodeStateImplementation.
				Expanded = ((NodeStateImplementation)nodeState).Expanded;
			}

			/// <summary>
			/// Children will be null unless they are added, allowing the tree data structure to be sparse.  People can rely on "is this node a leaf" through this.
			/// </summary>
			private Dalsavik.Libraries.Collections.FastArrayList Children;

			/// <summary>
			/// The parent node of this node, or null if it has not been added to a parent.
			/// </summary>
			public Node Parent;

			/// <summary>
			/// Whether this node is currently shown in the list.
			/// </summary>
			private bool IsVisible;

			/// <summary>
			/// The number of children of this node.
			/// </summary>
			public int Count {
				get {
					return Children == null ? 0 : Children.Count;
				}
			}

			/// <summary>
			/// returns the child node at the requested index.
			/// </summary>
			/// <param name="index"></param>
			/// <returns>The node at the index.</returns>
			public Node this[int index] {
				get {
					return (Node)Children[index];
				}
			}

			/// <summary>
			/// returns the first node of this node's children
			/// </summary>
			/// <returns>the first node of this node's children</returns>
			public Node First {
				get {
					return (Node)Children.Start;
				}
			}

			/// <summary>
			/// returns the last node of this node's children
			/// </summary>
			/// <returns>the last node of this node's children</returns>
			public Node Last {
				get {
					return (Node)Children.End;
				}
			}

			/// <summary>
			/// Returns the index of the specified child node or -1 if the child node was not found.
			/// </summary>
			/// <param name="child">The child node for which the index is to be found.</param>
			/// <returns>The index of the child node or -1.</returns>
			public int IndexOf(Node child) {
				return Children.IndexOf(child);
			}

			/// <summary>
			/// Returns true if this node is a child of the specified parent node.
			/// </summary>
			/// <param name="possibleParent">A node to be evaluated as a parent node.</param>
			private bool IsContainedUnder(Node possibleParent) {
				// The walk starts at this node itself, so a node counts as contained under itself.
				for (Node child = this; child != null; child = child.Parent)
					if (child == possibleParent)
						return true;
				return false;
			}

			/// <summary>
			/// Adds a child node and assigns its Parent implicitly.
			/// </summary>
			/// <param name="node">the child node being assigned to this</param>
			/// <returns>Return value is the index of the child.</returns>
			public int Add(Node node) {
				Insert(Count, node);
				return Count - 1;
			}

			/// <summary>
			/// Inserts a child node and assigns its Parent implicitly.
			/// </summary>
			/// <param name="position">where in the existing list of children the child node should be placed.  Subject to range checking.</param>
			/// <param name="node">the child node being assigned to this</param>
			public void Insert(int position, Node node) {
				if (Children == null)
					Children = new FastArrayList();
				// A node that already has a parent is detached first; its rows are removed only
				// when it moves to another manager or under its own subtree, otherwise the
				// existing rows are reused.
				if (node.Parent != null) {
					if (node.Manager != null) {
						if (node.Manager != Manager || IsContainedUnder(node))
							node.RemoveFromList();
					}
					node.Parent.DoRemove(node, node.Parent.IndexOf(node));
				}
				Children.Insert(position, node);
				node.Parent = this;
				// The glyph changes only when the first child arrives, turning a leaf into an
				// expandable node.
				if (Count == 1)
					UpdateGlyph();
				if (Manager != null) {
					// Under non-expandable roots every top-level node is forced open as it is
					// added.
					if (!Manager.ExpandableRootNodes && this == Manager.RootNode)
						node.Expanded = true;
					// Appending after an existing last child turns that sibling into a middle
					// child, so its vertical bar must now continue.
					if (position > 0 && position == Count - 1)
						this[position - 1].UpdateBars(false);
					// isLastSibling is true only for an append; for example inserting at 0 into
					// three children gives false.
					node.UpdateBars(Bars, position >= Count - 1);
					// The manager is assigned before InsertIntoList, which needs AssignedControl
					// to place the rows.
					node.SetManager(Manager);
					node.InsertIntoList();
				}
			}

			/// <summary>
			/// Removes a node at the index specified.
			/// </summary>
			/// <param name="position">The index of the child node to remove.</param>
			public void RemoveAt(int position) {
				Node nodeToRemove = this[position];
				if (Manager != null)
					nodeToRemove.RemoveFromList();
				DoRemove(nodeToRemove, position);
			}

			/// <summary>
			/// Removes a node from this parent node.
			/// </summary>
			/// <param name="node">The node being removed.</param>
			public void Remove(Node node) {
				if (Manager != null)
					node.RemoveFromList();
				DoRemove(node, IndexOf(node));
			}

			/// <summary>
			/// Performs removal of nodes.
			/// </summary>
			/// <param name="node">The node being removed.</param>
			/// <param name="position">index of the node being removed .</param>
			private void DoRemove(Node node, int position) {
				if (Manager != null) {
					node.ClearManager();
					// Removing the last child makes the previous sibling the last one, so its
					// continuing bar is cut off; Count is read before the node leaves the list.
					if (position > 0 && position == Count - 1)
						this[position - 1].UpdateBars(true);
				}
				node.Parent = null;
				node.Remove();
				// Losing the last child turns the node back into a leaf glyph.
				if (Count == 0)
					UpdateGlyph();
			}

			/// <summary>
			/// Removes all child nodes from this.
			/// </summary>
			public void Clear() {
				// Always removes the first child until none remain, so indexes never shift under
				// the loop.
				while (Count > 0) {
					if (Manager != null)
						First.RemoveFromList();
					DoRemove(First, 0);
				}
			}

			/// <summary>
			/// Called as the very last action of the transfer of the node, in case anybody wants to override
			/// </summary>
			protected virtual void OnTransferNode() {
				// Transfer non-Key-controlled items.
				AssignedControl.RowGlyph = Glyph;
				AssignedControl.RowBars = Bars;
				AssignedControl.RowVisible = ShouldBeVisible;
				IsVisible = ShouldBeVisible;
				if (this is IDisablerProperties)
					AssignedControl.RowEnabler = (IDisablerProperties)this;
				if (this is IContextMenuContributor)
					AssignedControl.RowContextMenuContributor = this;
			}

			/// <summary>
			/// Updates the displayed item if possible (need not have SetManager called for each container level!).
			/// </summary>
			/// <returns>Whether or not the update was possible.</returns>
			protected bool Update() {
				// The root node has no row of its own, and an unmanaged node has no control, so
				// nothing is updated.
				if (AssignedControl == null || this == Manager.RootNode)
					return false;
				AssignedControl.Update(ListId);
				return true;
			}
			/// <summary>
			/// The ID of the value to be stored in the ListBox's ItemArray.
			/// </summary>
			protected virtual object ListId {
				get {
					return this;
				}
			}
			/// <summary>
			/// Return the glyph that should be used for this node, based on whether or not it has Children, and whether or not it is expanded.
			/// </summary>
			internal TreeChildVisibility Glyph {
				get {
					// Close is shown for an expanded parent, meaning the control offers closing;
					// Open for a collapsed one.
					return Count == 0 ? TreeChildVisibility.NoAction : (pExpanded ? TreeChildVisibility.Close : TreeChildVisibility.Open);
				}
			}

			internal void UpdateGlyph() {
				if (Update())
					AssignedControl.RowGlyph = Glyph;
			}

			/// <summary>
			/// Bars copy the parent's bits and add one bit for this level; for example parent bars
			/// of length 2 give length 3, the last bit set when more siblings follow.
			/// </summary>
			internal void UpdateBars(BitArray parentBars, bool isLastSibling) {
				if (parentBars == null)
					Bars = new BitArray(0);
				else {
					Bars = new BitArray(parentBars);
					// Growing a BitArray's Length appends a false bit, later set by
					// UpdateBars(bool).
					++Bars.Length;
				}
				UpdateBars(isLastSibling);
			}

			internal void UpdateBars(bool isLastSibling) {
				if (Bars.Length > 0)
					Bars[Bars.Length - 1] = !isLastSibling;
				if (Count > 0)
					UpdateChildBars();
				if (Update())
					AssignedControl.RowBars = Bars;
			}

			internal void UpdateChildBars() {
				bool isLastSibling = true;
				int i = Count;
				// Walked from the end so the last child is the first one told it is the last
				// sibling.
				while (--i >= 0) {
					this[i].UpdateBars(Bars, isLastSibling);
					isLastSibling = false;
				}
			}
			/// <summary>
			/// Returns a reference to the data history BitArray for this node, to guide in displaying hanging indentation bars for each level.
			/// </summary>
			internal BitArray Bars;
			internal void InsertIntoList() {
				// Traverse a previous sibling looking for depth if one is found.  Deepest child is sought.
				int nodeIndex = Parent.IndexOf(this);
				if (nodeIndex > 0) {
					Node node = Parent[nodeIndex - 1];
					for (; node.Count > 0; node = node.Last)
						;
					AssignedControl.Append(ListId, node.ListId);
				}
				else
					if (Parent == null || Parent == Manager.RootNode)
					AssignedControl.Insert(ListId);
				else
					AssignedControl.Append(ListId, Parent.ListId);
				// The node's row must exist before its children are appended after it.
				OnTransferNode();
				for (int i = 0; i < Count; i++)
					this[i].InsertIntoList();
			}
			internal void RemoveFromList() {
				// Remove the children first
				for (int i = 0; i < Count; i++)
					this[i].RemoveFromList();
				// Figure out if we need to do something with this node's information.
				if (AssignedControl.ValueStatus == null) {
					if (AssignedControl.TypeInfo is SetTypeInfo) {
						Set<object> s = (Set<object>)AssignedControl.Value;
						if (s.Contains(ListId)) {
							// The set is cloned before editing so the control sees a new value
							// rather than a change in place.
							s = s.Clone();
							s.Remove(ListId);
							// A removed selected node passes selection to its parent, or to
							// nothing at the top level.
							if (Parent != null && Parent != Manager.RootNode)
								s.Add(Parent.ListId);
							AssignedControl.Value = s;
						}
					}
					else {
						if (AssignedControl.TypeInfo.GenericEquals(AssignedControl.Value, ListId))
							AssignedControl.Value = Parent == Manager.RootNode ? null : Parent.ListId;
					}
				}
				AssignedControl.Remove(ListId);
			}

			internal bool ShouldBeVisible {
				get {
					if (Manager == null)
						return false;
					// A node is visible only if every ancestor up to the root is expanded; a chain
					// that ends in null before the root means the node is detached.
					for (Node n = Parent; true; n = n.Parent) {
						if (n == null || !n.pExpanded)
							return false;
						if (n == Manager.RootNode)
							return true;
					}
				}
			}
			internal void OnPossiblyBecomingVisible() {
				// Recursion stops at collapsed children, whose own children stay hidden.
				if (!IsVisible && ShouldBeVisible) {
					IsVisible = true;
					AssignedControl.Update(ListId);
					AssignedControl.RowVisible = true;
					if (Expanded) {
						for (int i = 0; i < Count; i++)
							this[i].OnPossiblyBecomingVisible();
					}
				}
			}
			internal void OnPossiblyBecomingHidden() {
				if (IsVisible && !ShouldBeVisible) {
					// Children are hidden before this node so the rows disappear bottom-up.
					if (Expanded) {
						for (int i = 0; i < Count; i++)
							this[i].OnPossiblyBecomingHidden();
					}
					IsVisible = false;
					AssignedControl.Update(ListId);
					AssignedControl.RowVisible = false;
				}
			}

			public virtual void ContributeMenuItems(Point point, IMenuItemContainer menuitems) {
				AddContextItems(menuitems);
			}

			public virtual void ContributeMenuItems(IMenuItemContainer menuitems) {
				AddContextItems(menuitems);
			}

			/// <summary>
			/// Adds the default Manager-provided menu items for expand/collapse/level expand/level collapse.
			/// </summary>
			/// <param name="menuitems">the Menu item container to receive the menu items</param>
			private void AddContextItems(IMenuItemContainer menuitems) {
				// Special case: Do not add the menu item options if they are the top-level nodes and non-expandable root nodes is selected:
				if (Parent == Manager.RootNode && !Manager.ExpandableRootNodes)
					return;	// nothing to do, so make no menu items
				switch (Glyph) {
					case TreeChildVisibility.Open: // a node that is closed and could be expanded
						menuitems.Add(Manager.UIFactory.CreateCommandMenuItem(KB.K("Expand"), new ExpandCollapseCommand(this, true), UIKeys.None, null));
						break;
					case TreeChildVisibility.Close: // a node that is open and could be collapsed
						menuitems.Add(Manager.UIFactory.CreateCommandMenuItem(KB.K("Collapse"), new ExpandCollapseCommand(this, false), UIKeys.None, null));
						break;
					default: // leaf node - no valid options.
						break;
				}
				menuitems.Add(Manager.UIFactory.CreateCommandMenuItem(KB.K("Expand Level"), new ExpandCollapseAllCommand(this, true, false), UIKeys.None, null));
				menuitems.Add(Manager.UIFactory.CreateCommandMenuItem(KB.K("Expand Level All"), new ExpandCollapseAllCommand(this, true, true), UIKeys.None, null));
				menuitems.Add(Manager.UIFactory.CreateCommandMenuItem(KB.K("Collapse Level"), new ExpandCollapseAllCommand(this, false, false), UIKeys.None, null));
				menuitems.Add(Manager.UIFactory.CreateCommandMenuItem(KB.K("Collapse Level All"), new ExpandCollapseAllCommand(this, false, true), UIKeys.None, null));
			}
		}
		public readonly Node RootNode;
		public bool InitialTreeViewIsExpanded = true;

		/// <summary>
		/// Internal optimization to speed searching.
		/// </summary>
		private Dictionary<object, Node> NodeDictionary;

		protected readonly UIFactory UIFactory;

		/// <summary>
		/// The list being managed by this TreeViewManager.
		/// </summary>
		internal readonly ITreeStructuredListComboControl ManagedControl;

		/// <summary>
		/// The control's events are hooked here for the manager's lifetime; nothing in this class
		/// unhooks them.
		/// </summary>
		public TreeViewManager(UIFactory uiFactory, ITreeStructuredListComboControl list) {
			UIFactory = uiFactory;
			ManagedControl = list;
			ManagedControl.TreeShowOpen += OnTreeShowOpen;
			ManagedControl.TreeShowClose += OnTreeShowClose;
			ManagedControl.ValueChange += List_ValueChange;
			ManagedControl.SuspendValueMembershipCheckChange += List_SuspendValueMembershipCheckChange;
			RootNode = new Node(this);
			// The root starts expanded so top-level nodes are visible as soon as they are added.
			RootNode.Expanded = true;
		}

		private void List_SuspendValueMembershipCheckChange(bool newValue) {
			// When we stop suspending we do the checks that value changes do,
			// but since we can't throw exceptions, just ignore them.
			if (!newValue) {
				// Exceptions are swallowed here because this runs from an event that is not
				// allowed to throw.
				try {
					ForceValueVisible(ManagedControl.Value);
				}
				catch {
				}
			}
		}
		private void List_ValueChange(object newValue) {
			// While value membership checking is suspended the value is not forced into view.
			if (!ManagedControl.SuspendValueMembershipCheck)
				ForceValueVisible(newValue);
		}
		/// <summary>
		/// Helper for expanding maybe multiple paths to the described node
		/// </summary>
		private void ForceValueVisible(object value) {
			if (value == null)
				return;
			if (ManagedControl.TypeInfo is SetTypeInfo) {
				foreach (object o in (Set<object>)value)
					ExpandToId(o);
			}
			else
				ExpandToId(value);
		}

		/// <summary>
		/// Use a dictionary keyed by the list ids, compared using the given type, to find the nodes,
		/// which permits list ids that are not the nodes themselves.
		/// </summary>
		public void UseDistinctListIdDictionary(TypeInfo.TypeInfo listIdType) {
			// Only the first call has effect; a later type is ignored. The type must also
			// implement IEqualityComparer of object or the cast throws.
			if (NodeDictionary == null)
				NodeDictionary = new Dictionary<object, Node>(listIdType);
		}

		/// <summary>
		/// Sets whether or not the top-level nodes can be collapsed.  If they are not collapsable, the plus signs
		/// for them are not displayed.
		/// </summary>
		public bool ExpandableRootNodes {
			get {
				// Root nodes count as expandable whenever RootNode.Bars is non-null; the bars
				// array doubles as this flag.
				return RootNode.Bars != null;
			}
			set {
				if (value == ExpandableRootNodes)
					return;
				if (value) {
					RootNode.Bars = new BitArray(0);
				}
				else {
					// Before turning the feature off, every top-level node is opened, since none
					// could be reopened afterwards.
					int i = RootNode.Count;
					while (--i >= 0)
						RootNode[i].Expanded = true;
					RootNode.Bars = null;
				}
				// Bars of every level are rebuilt because the top level gained or lost its bar
				// column.
				RootNode.UpdateChildBars();
				ManagedControl.TidyFirstLevelNodes = value;
			}
		}

		/// <summary>
		/// Resolve a node based on the list's ID.
		/// </summary>
		/// <param name="listId">The ListId that was passed to Lookup()</param>
		/// <returns>The Node associated with the listId</returns>
		protected Node NodeFromListId(object listId) {
			if (NodeDictionary != null && listId != null) {
				Node n;
				return NodeDictionary.TryGetValue(listId, out n) ? n : null;
			}
			// Without a dictionary the id must itself be a Node, or this cast throws.
			return (Node)listId;	// Typically, the ListId IS the node, which is slightly faster than a dictionary search.
		}
		/// <summary>
		/// Expand the tree all the way up to an ID so it is shown.
		/// </summary>
		/// <param name="id">The id to show in its view.</param>
		public void ExpandToId(object id) {
			Node n = NodeFromListId(id);
			if (n == null)
				return;
			// Only ancestors are expanded, not the node itself; a detached node reaching a null
			// parent throws.
			do {
				n = n.Parent;
				if (n == RootNode)
					return;
				n.Expanded = true;
			} while (true);
		}

		/// <summary>
		/// The handler for expanding the specified node when the expand message is received from the list
		/// </summary>
		/// <param name="sender">not used</param>
		/// <param name="ea">The object relating to the node being acted on.</param>
		private void OnTreeShowOpen(object sender, TreeShowChangeEventArgs ea) {
			GetOpenCloseNode(ea).Expanded = true;
		}

		/// <summary>
		/// The handler for collapsing the specified node when the collapse message is received from the list
		/// </summary>
		/// <param name="sender">not used</param>
		/// <param name="ea">The object relating to the node being acted on.</param>
		private void OnTreeShowClose(object sender, TreeShowChangeEventArgs ea) {
			GetOpenCloseNode(ea).Expanded = false;
		}

		private Node GetOpenCloseNode(TreeShowChangeEventArgs ea) {
			// The scroll position is kept for the row the user clicked, before the target node may
			// be moved up several levels.
			ManagedControl.PreserveScrollPosition(ea.Id);
			Node n = NodeFromListId(ea.Id);
			// LevelsUp climbs from the clicked row to the node actually being opened or closed.
			for (int i = ea.LevelsUp; --i >= 0;)
				n = n.Parent;
			return n;
		}
	}
}
