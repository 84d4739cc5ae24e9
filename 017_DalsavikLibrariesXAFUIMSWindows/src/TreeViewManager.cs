using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Presentation;
using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.UI;

namespace Dalsavik.Libraries.XAF.UI.MSWindows {
	public class TreeShowChangeEventArgs : System.EventArgs {
		public object Id;
		public int LevelsUp;
		internal TreeShowChangeEventArgs(object id, int levels) {
			Id = id;
			LevelsUp = levels;
		}
		internal TreeShowChangeEventArgs(object id)
			: this(id, 0) {
		}
	}
	public class TreeViewManager {
		private Node innerRoot;
		private Dictionary<object, Node> NodeDictionary;
		internal ITreeStructuredListComboControl ManagedControl;
		public TreeViewManager(ITreeStructuredListComboControl list) {
			ManagedControl = list;
			ManagedControl.TreeShowOpen += OnTreeShowOpen;
			ManagedControl.TreeShowClose += OnTreeShowClose;
			innerRoot = new Node(this);
			innerRoot.Children = new NodeCollection();
		}
		protected void UseDistinctListIdDictionary() {
			if (NodeDictionary == null)
				NodeDictionary = new Dictionary<object, Node>();
		}
		public NodeCollection Roots {
			get { return innerRoot.Children; }
		}
		public bool ExpandableRootNodes {
			get { return innerRoot.Bars != null; }
			set {
				if (value == ExpandableRootNodes)
					return;
				if (value)
					innerRoot.Bars = new BitArray(0);
				else
					innerRoot.Bars = null;
				// Children get their bars again because an expandable root gives every row an
				// empty bar array, while a null root Bars starts each top-level node afresh.
				innerRoot.Children.SetManager(this, innerRoot.Bars);
				// Tell the control whether top-level rows need glyph and bar space.
				ManagedControl.TidyFirstLevelNodes = value;
			}
		}
		protected Node NodeFromListId(object listId) {
			if (NodeDictionary != null && listId != null)
			{
				Node result;
				if (NodeDictionary.TryGetValue(listId, out result))
					return result;
				return null;
			}
			// Without the dictionary, list ids are the nodes themselves, so the id is cast
			// straight back.
			return (Node)listId;
		}
		private void OnTreeShowOpen(object sender, TreeShowChangeEventArgs ea) {
			GetOpenCloseNode(ea).Expanded = true;
		}
		private void OnTreeShowClose(object sender, TreeShowChangeEventArgs ea) {
			GetOpenCloseNode(ea).Expanded = false;
		}
		private Node GetOpenCloseNode(TreeShowChangeEventArgs ea) {
			Node node = NodeFromListId(ea.Id);
			int Levels = ea.LevelsUp;
			// Walks up LevelsUp parents; a count of 2 opens or closes the grandparent of the row.
			while (--Levels >= 0)
				node = node.Parent;
			return node;
		}
		public class Node : Dalsavik.Libraries.Collections.FastArrayList.Node, IContextMenuContributor {
			#region Node implementation

			#region Fields

			private bool pExpanded;
			private NodeCollection pChildren;
			internal NodeCollection Container;
			internal TreeChildVisibility Glyph;
			internal BitArray Bars;
			private TreeViewManager pManager;
			private bool IsVisible;
			#endregion

			#region Construction

			public Node() {
				pExpanded = true;
			}
			internal Node(TreeViewManager manager) {
				pExpanded = true;
				pManager = manager;
			}
			#endregion

			#region Public, non-overridable implementations

			public bool Expanded {
				get { return pExpanded; }
				set {
					if (value == pExpanded)
						return;
					pExpanded = value;
					if (ShouldBeVisible && pChildren != null)
						pChildren.OnVisibleChanged();
					UpdateGlyph();
				}
			}
			public NodeCollection Children {
				get { return pChildren; }
				set {
					if (pChildren != null) {
						// Collapse while detaching so the old children's rows are hidden and
						// removed from the control before their manager is cleared.
						bool wasExpanded = Expanded;
						try {
							if (wasExpanded)
								Expanded = false;
							NodeCollection oldKids = pChildren;
							// Be careful to clear out the Owner field first so that the Manager's Remove method doesn't generate extra display activity.
							oldKids.Owner = null;
							pChildren = null;
							oldKids.ClearManager();
						}
						finally {
							if (wasExpanded)
								Expanded = true;
						}
					}
					// A collection can belong to only one node, so it is first taken from its
					// previous owner.
					if (value != null && value.Owner != null)
						value.Owner.Children = null;
					pChildren = value;
					if (pChildren != null) {
						if (Manager != null)
							pChildren.SetManager(Manager, Bars);
						pChildren.Owner = this;
						if (ShouldBeVisible && Expanded)
							pChildren.OnVisibleChanged();
					}
					UpdateGlyph();
				}
			}
			public Node Parent {
				get {
					if (Container == null)
						return null;
					return Container.Owner;
				}
			}
			#endregion

			#region Public, overridable implementations

			protected virtual void OnShowNode() {
			}
			#endregion

			#region Protected implementations

			protected bool Update() {
				if (!IsVisible)
					return false;
				AssignedControl.Update(ListId);
				return true;
			}
			protected virtual object ListId {
				get { return this; }
			}
			#endregion

			#region Internal implementations
			/// <summary>
			/// Puts the "+" or "-" or no second line symbol into the Node's leftmost subsection.
			/// </summary>
			internal void UpdateGlyph() {
				if (pChildren == null || pChildren.Count == 0)
					Glyph = TreeChildVisibility.None;
				else if (pExpanded)
					Glyph = TreeChildVisibility.Down;
				else
					Glyph = TreeChildVisibility.Right;
				if (IsVisible) {
					AssignedControl.Update(ListId);
					Manager.ManagedControl.RowGlyph = Glyph;
				}
			}
			/// <summary>
			/// Sets all the Bars of this node and its children.
			/// </summary>
			private void UpdateBars(BitArray parentBars, bool notLastSibling) {
				BitArray bars;
				if (parentBars == null)
					bars = new BitArray(0);
				else {
					// A child's bars are its parent's bars plus one bit saying whether a later
					// sibling follows. At depth 2 under a non-last parent the bits would be
					// [parent bit, own bit].
					bars = new BitArray(parentBars);
					bars.Length += 1;
					bars[bars.Length - 1] = notLastSibling;
				}
				Bars = bars;
				if (Children != null) {
					bool newest = false;
					// Iterates from the end so the last child gets false and every earlier child
					// gets true.
					for (int i = Children.Count; --i >= 0; ) {
						Children[i].UpdateBars(Bars, newest);
						newest = true;
					}
				}
				SendBarsToControl();
			}
			/// <summary>
			/// Updates this node's Bars for whether it's the last sibling or not.
			/// </summary>
			internal void UpdateBars(bool isNotLast) {
				// Only the last bit belongs to this node; the rest come from ancestors.
				if (Bars.Length > 0)
					Bars[Bars.Length - 1] = isNotLast;
				// Propagate this change to the children
				if (Children != null) {
					// Children rebuild from this node's updated bars, so the change reaches every
					// descendant row.
					isNotLast = false;
					for (int i = Children.Count; --i >= 0; ) {
						Children[i].UpdateBars(Bars, isNotLast);
						isNotLast = true;
					}
				}
				SendBarsToControl();
			}
			private void SendBarsToControl() {
				if (IsVisible) {
					AssignedControl.Update(ListId);
					Manager.ManagedControl.RowBars = Bars;
				}
			}
			/// <summary>
			/// Sets the Manager of this node. Sets Bars, and Manager of Children.
			/// </summary>
			internal void SetManager(TreeViewManager mgr, BitArray parentBars, bool notLastSibling) {
				// Detach from any earlier manager first so its dictionary does not keep a stale
				// entry.
				if (AssignedControl != null)
					ClearManager();
				pManager = mgr;
				if (pManager.NodeDictionary != null)
					pManager.NodeDictionary[ListId] = this;
				UpdateBars(parentBars, notLastSibling);
				if (pChildren != null)
					pChildren.SetManager(mgr, Bars);
			}
			/// <summary>
			/// Clears the Manager of this node. Clears Manager of Children.
			/// </summary>
			internal void ClearManager() {
				if (pChildren != null)
					pChildren.ClearManager();
				if (pManager.NodeDictionary != null)
					pManager.NodeDictionary.Remove(ListId);
				pManager = null;
			}
			#endregion

			#region Private implementations
			internal IFilledDataControl AssignedControl {
				get {
					if (Manager != null)
						return Manager.ManagedControl;
					return null;
				}
			}
			protected internal TreeViewManager Manager {
				get { return pManager; }
			}
			internal bool ShouldBeVisible {
				get {
					if (Manager == null)
						return false;
					Node node = this;
					Node parent = node.Parent;
					do {
						// Reaching the hidden root means every ancestor on the path was expanded.
						if (node == Manager.innerRoot)
							return true;	// Must be! We were put in the array
						if (parent == null)
							return false;
						node = parent;
						parent = node.Parent;
						// With non-expandable roots, top-level nodes are always shown, so their
						// expanded state is not checked.
						if (parent == Manager.innerRoot && !Manager.ExpandableRootNodes)
							return true;
					} while (node.pExpanded);
					return false;
				}
			}
			internal void OnVisibleChanged() {
				// Show before visiting children and hide after, so a parent's row exists when
				// children are placed after it, and children leave before the parent.
				if (!IsVisible && ShouldBeVisible)
					ShowNode();
				if (Expanded && pChildren != null)
					pChildren.OnVisibleChanged();
				if (IsVisible && !ShouldBeVisible)
					HideNode();
			}
			internal void ShowNode() {
				Node prevNode = null;
				int prevIndex = Container.IndexOf(this);
				if (prevIndex > 0) {
					// Is neither the first child nor the owner.
					prevNode = Container[prevIndex - 1];

					// The new row goes after the deepest last visible descendant of the previous
					// sibling, not after the sibling itself.
					while (prevNode.Children != null && prevNode.Expanded && prevNode.Children.Count > 0) {
						// We've got an open box to deal with - insert it after the last visible object of the box above.
						prevNode = prevNode.Children[prevNode.Children.Count - 1];
					}
					AssignedControl.Append(ListId, prevNode.ListId);
				}
				else {
					// Is the first child, or an unowned node?
					prevNode = Container.Owner;
					// A first child of the hidden root or of no owner goes in with Insert; other
					// first children are placed right after their parent.
					if (prevNode == null || prevNode == Manager.innerRoot) {
						// We are the first (NOTE: We'd expect us to be root, since others should have been MADE unowned by now.)
						AssignedControl.Insert(ListId);
					}
					else {
						// We're the first, but eventually might not be; so we need a pin.
						AssignedControl.Append(ListId, prevNode.ListId);
					}
				}
				IsVisible = true;
				OnShowNode();
				Manager.ManagedControl.RowGlyph = Glyph;
				Manager.ManagedControl.RowBars = Bars;
				IDisablerProperties ed = this as IDisablerProperties;
				if (ed != null)
					Manager.ManagedControl.RowEnabler = ed;
				IContextMenuContributor ccd = this;
				if (ccd != null)
					Manager.ManagedControl.RowContextMenuContributor = ccd;
			}
			internal void HideNode() {
				IsVisible = false;
				// When a hidden row holds the selected value, the selection moves to its parent so
				// it does not point at a row that is gone.
				if (!Manager.ManagedControl.SuspendValueMembershipCheck && Manager.ManagedControl.ValueStatus == null) {
					if (Manager.ManagedControl.TypeInfo is SetTypeInfo) {
						Set<object> realVal = (Set<object>)Manager.ManagedControl.Value;
						if (realVal.Contains(ListId)) {
							// The set is cloned so the control's current value is not changed in
							// place before it is assigned.
							realVal = realVal.Clone();
							// Remove the visible and hence selected value. If we move up a level, result is PROBABLY BAD
							// if the ID's there already!
							realVal.Remove(this.ListId);
							Node parent = Parent;
							if (parent != null)
								realVal.Add(parent.ListId);
							Manager.ManagedControl.Value = realVal;
						}
					}
					else if (Manager.ManagedControl.TypeInfo.GenericEquals(Manager.ManagedControl.Value, this.ListId)) {
						Node parent = Parent;
						Manager.ManagedControl.Value = parent == null ? null : parent.ListId;
					}
				}
				AssignedControl.Remove(ListId);
			}
			#endregion
			#endregion

			#region IContextMenuContributor implementation
			public virtual void ContributeMenuItems(Point point, Menu.MenuItemCollection menuitems) {
				AddContextItems(menuitems);
			}
			public virtual void ContributeMenuItems(Menu.MenuItemCollection menuitems) {
				AddContextItems(menuitems);
			}
			private void AddContextItems(Menu.MenuItemCollection menuitems) {
				// Suppress contribution if root node and the manager itself doesn't have the kids on top level.
				if (Parent == Manager.innerRoot && !Manager.ExpandableRootNodes)
					return;
				switch (Glyph) {
					case TreeChildVisibility.Down:
						menuitems.Add(new CommandMenuItem(KB.K("Collapse"), new ExpandCollapseCommand(this, false)));
						break;
					case TreeChildVisibility.Right:
						menuitems.Add(new CommandMenuItem(KB.K("Expand"), new ExpandCollapseCommand(this, true)));
						break;
				}
				menuitems.Add(new CommandMenuItem(KB.K("Expand Level"), new ExpandCollapseAllCommand(this, true)));
				menuitems.Add(new CommandMenuItem(KB.K("Collapse Level"), new ExpandCollapseAllCommand(this, false)));
			}
			private class ExpandCollapseCommand : ICommand {
				private Node Target;
				private bool Setting;
				public ExpandCollapseCommand(Node node, bool expanded) {
					Target = node;
					Setting = expanded;
				}

				#region ICommand Members
				public void Execute() {
					Target.Expanded = Setting;
				}
				public bool RunElevated {
					get { return false; }
				}
				#endregion
				#region IDisablerProperty Members

				public event IEnabledChangedEvent EnabledChanged {
					add { }
					remove { }
				}
				public bool Enabled {
					get { return true; }
				}
				public Key Tip {
					get { return Setting ? KB.K("Show the children of this item") : KB.K("Hide the children of this item"); }
				}
				#endregion
			}
			private class ExpandCollapseAllCommand : ICommand {
				private Node Target;
				private bool Setting;
				public ExpandCollapseAllCommand(Node node, bool expanded) {
					Target = node;
					Setting = expanded;
				}
				#region ICommand Members

				public void Execute() {
					// Acts on every sibling in this node's container, not on the node's children.
					for (int i = Target.Container.Count; --i >= 0; )
						Target.Container[i].Expanded = Setting;
				}
				public bool RunElevated {
					get { return false; }
				}
				#endregion
				#region IDisablerProperty Members

				public event IEnabledChangedEvent EnabledChanged {
					add { }
					remove { }
				}

				public bool Enabled {
					get { return true; }
				}
				public Key Tip {
					get { return Setting ? KB.K("Show the children of all the items at this level") : KB.K("Hide the children of all the items at this level"); }
				}
				#endregion
			}
			#endregion
		}
		/// <summary>
		/// A list of TreeViewManager.Node
		/// </summary>
		public sealed class NodeCollection {
			// If we were able to modify the class hierarchy we would simply create another class descending from
			// Dalsavik.Libraries.Collections.FastArrayList.Node and give it both a FastArrayList and an Owner reference.
			// Unfortunately Node already exists and we can't change it w/o possibly breaking some applications.
			// SO - we create this list to hold Node and which also has an owner of type Node.
			private FastArrayList Storage;
			internal Node Owner;
			public NodeCollection() {
				Storage = new FastArrayList();
			}
			public int Add(Node node) {
				if (node.Container != null)
					node.Container.Remove(node);
				Storage.Add(node);
				int result = Storage.Count - 1;
				node.Container = this;
				if (Owner != null && Owner.Manager != null) {
					// An added node is last, so its bit is false and the former last sibling gets
					// true.
					node.SetManager(Owner.Manager, Owner.Bars, false);
					if (result == 0)
						Owner.UpdateGlyph();
					else
						this[result - 1].UpdateBars(true);
					if (Owner.Expanded && Owner.ShouldBeVisible)
						node.OnVisibleChanged();
				}
				return result;
			}
			public void Insert(int position, Node node) {
				if (node.Container != null)
					node.Container.Remove(node);
				Storage.Insert(position, node);
				node.Container = this;
				if (Owner != null && Owner.Manager != null) {
					// The node has a later sibling unless it was put at the end; only an end
					// insert changes the old last sibling's bit.
					node.SetManager(Owner.Manager, Owner.Bars, position < Storage.Count - 1);
					if (Storage.Count == 1)
						Owner.UpdateGlyph();
					else if (position == Storage.Count - 1)
						this[position - 1].UpdateBars(true);
					if (Owner.Expanded && Owner.ShouldBeVisible)
						node.OnVisibleChanged();
				}
			}
			public void Move(Node node, int newPosition) {
				int oldPosition = Storage.IndexOf(node);
				MoveFrom(oldPosition, newPosition);
			}
			public void MoveFrom(int oldPosition, int newPosition) {
				if (oldPosition == newPosition)
					return;
				Node node = this[oldPosition];
				RemoveAt(oldPosition);
				Insert(newPosition, node);
			}
			public void Remove(Node node) {
				int index = Storage.IndexOf(node);
				RemoveAt(index);
			}
			public void RemoveAt(int position) {
				Node node = this[position];
				Storage.RemoveAt(position);
				node.Container = null;
				// The row is hidden before the manager is cleared, since hiding needs the manager
				// to reach the control.
				if (Owner != null && Owner.AssignedControl != null) {
					node.OnVisibleChanged();
					node.ClearManager();
					if (Storage.Count == 0)
						Owner.UpdateGlyph();
					else if (position == Storage.Count)
						this[position - 1].UpdateBars(false);
				}
			}
			public void Clear() {
				for (int i = Storage.Count; --i >= 0; )
					RemoveAt(i);
			}
			public int Count {
				get { return Storage.Count; }
			}
			public int IndexOf(Node node) {
				return Storage.IndexOf(node);
			}
			public Node this[int index] {
				get { return (Node)Storage[index]; }
			}
			/// <summary>
			/// Sets a manager (and assigned node) for all the child nodes, and thus identifies the
			/// parent node as being assigned to a manager. NOTE: This does not check whether the
			/// parent node is already assigned to a manager, and will wreak havoc if it is.
			/// </summary>
			internal void SetManager(TreeViewManager owner, BitArray bars) {
				// Index i is not last unless it is the final item, which sets each sibling's
				// connector bit.
				for (int i = Storage.Count; --i >= 0; )
					this[i].SetManager(owner, bars, i < Storage.Count - 1);
			}
			internal void ClearManager() {
				for (int i = Storage.Count; --i >= 0; )
					this[i].ClearManager();
			}
			internal void OnVisibleChanged() {
				for (int i = 0; i < Storage.Count; i++)
					this[i].OnVisibleChanged();
			}
		}
	}
}
