using System;

namespace Dalsavik.Libraries.Collections {
	// Fast Tree-based data structure offering logarithmic cost of modification/insertion anywhere in the container,
	// operating on nodes that can be found at any time inside and outside the container.
	// Note that the nodes are expected to comprise of storage of fixed size (the small
	// array size limitation can be worked around by various means, like using a structure
	// with known fixed-size MemoryStream or else a byte[] and using "unsafe" construct to locate
	// the data areas, or else use the IntPtr and Marshal.XXX functions); this limits the usability
	// of this to implement such things as paragraph text which can be added to/removed from.
	/// <summary>
	/// This class implements a sequential container much like an array or a List,
	/// but with logarithmic performance instead of linear for the operations supported.
	/// It is fast to add or remove items to or from the Container anywhere within a
	/// hierarchy of Nodes. To locate or remove a Node, use the Node.Index property.
	/// </summary>
	public class FastArrayList {
		/// <summary>
		/// FastArrayList.Node describes node in its FastArrayList for the base level. The construct can be
		/// built on by defining a class DerivedNode that inherits from FastArrayList.Node and defines the members
		/// such as a key on the node, initialization, etc. and defining a class DerivedList that
		/// inherits from FastArrayList that defines the members of a container, such as both iterator methods.
		/// You of course have to define members operating on just DerivedNode and DerivedList, such as
		/// retrieving values in the nodes and initializing nodes.
		/// A node is deemed always to be in a container; a Node that has just been removed
		/// from a container has collapsed into a Node to itself.
		/// </summary>
		public class Node : IComparable {
			// At most one of the following will be set; there are also nodes masquerading as
			// InternalNodes but functioning as Leaf nodes (if Child is null).
			private object pParent;
			/// <summary>
			/// pParent holds either the owning list (for the root) or an InternalNode (for any
			/// other node); DirectIndex says which. These casts are only valid for the matching
			/// case.
			/// </summary>
			internal FastArrayList ParentContainer {
				get {
					return (FastArrayList)pParent;
				}
			}
			internal InternalNode ParentInternalNode {
				get {
					return (InternalNode)pParent;
				}
			}
			internal enum DirectIndexSpecial {
				TopLevelNode = -1		// Node is assigned to be root
			}
			/// <summary>
			/// This is -1 when the node is the root of a list or detached. Otherwise it is the
			/// node's slot in ParentInternalNode.Nodes.
			/// </summary>
			internal int DirectIndex = (int)DirectIndexSpecial.TopLevelNode;	// Which member pointer in ParentInternalNode is this.
			/// <summary>
			/// This is 1 for a leaf. The InternalNode constructor sets it to 0 and it then sums its
			/// children's counts, so the root's value is the list's Count.
			/// </summary>
			internal int ChildCount = 1;	// How many ValueNode (i.e. leaf) elements are under this
			internal void SetChild(InternalNode owner, int index) {
				DirectIndex = index;
				pParent = owner;
			}
			internal void SetRoot(FastArrayList owner) {
				DirectIndex = (int)DirectIndexSpecial.TopLevelNode;
				pParent = owner;
			}
			/// <summary>
			/// Return an index into our Container of the Node. Basis for operator&lt; </summary>
			public int Index {
				get {
					Node n = this;
					int index = 0;
					for (; ;) {
						int di = n.DirectIndex;
						if (di == (int)DirectIndexSpecial.TopLevelNode)
							break;
						// Add in the counts of all nodes in our ParentInternalNode before us where the
						// node's position is marked by ParentIndex
						InternalNode p = n.ParentInternalNode;
						// Counts the leaves held by each sibling to the left of n. DirectIndex
						// itself is not counted because positions are zero-based.
						while (--di >= 0)
							index += p.Nodes[di].ChildCount;
						n = p;
					}
					return index;
				}
			}
			/// <summary>
			/// Identify the Container in which this Node is positioned. Note that the method walks up the FastArrayList
			/// hierarchy so is faster if the Nodes of the Container
			/// are close together (e.g. newly added or nearly so).
			/// == null means that no Container. Note that the Container may match the Container of some Node
			/// other than this one, e.g. consider a Node
			/// that has been removed, isn't in any container, but was in the same one before being removed
			/// as this one.
			/// </summary>
			public FastArrayList Container {
				get {
					Node n = this;

					// For a detached node DirectIndex is already TopLevelNode, and SetRoot(null)
					// left pParent null, so null comes back.
					for (; n.DirectIndex != (int)DirectIndexSpecial.TopLevelNode; n = n.ParentInternalNode) {
						;
					}
					return n.ParentContainer;
				}
			}
			/// <summary>
			/// Same sum as Index, but it also returns the top-level owner in the same walk, so
			/// IndexOf can check membership without a second climb.
			/// </summary>
			internal FastArrayList ContainerWithIndex(out int index) {
				Node n = this;
				int index_local = 0;
				for (; ; ) {
					int di = n.DirectIndex;
					if (di == (int)DirectIndexSpecial.TopLevelNode) {
						index = index_local;
						return n.ParentContainer;
					}
					// Add in the counts of all nodes in our ParentInternalNode before us where the
					// node's position is marked by ParentIndex
					InternalNode p = n.ParentInternalNode;
					while (--di >= 0)
						index_local += p.Nodes[di].ChildCount;
					n = p;
				}
			}
			/// <summary>
			/// Compare the Indexes of a node in a container. See Container.IndexOf for the performance implications of
			/// this function.
			/// </summary>
			/// <param name="n1"> </param>
			/// <param name="n2"> </param>
			/// <returns> </returns>
			public static bool operator >(Node n1, Node n2) {
				// The nodes are in the same container if they have some ancester in common.
				// To check this, we look for an InternalNode that is the DIRECT parent of both
				InternalNode p;
				InternalNode q;
				for (; ; ) {
					p = n1.ParentInternalNode;
					q = n2.ParentInternalNode;
					if (p == q)
						return n1.DirectIndex > n2.DirectIndex;
					n1 = p;
					n2 = q;
				}
			}
			public static bool operator >=(Node n1, Node n2) {
				return ReferenceEquals(n1, n2) || (n1 > n2);
			}
			public static bool operator <(Node n1, Node n2) {
				return n2 > n1;
			}
			public static bool operator <=(Node n1, Node n2) {
				return ReferenceEquals(n1, n2) || (n2 > n1);
			}
			/// <summary>
			/// This never returns 0 for two distinct nodes. Ordering is purely by tree position,
			/// not by any key.
			/// </summary>
			public int CompareTo(object obj) {
				if (ReferenceEquals(this, obj))
					return 0;
				return this > (Node)obj
					? 1
					: -1;
			}
			/// <summary>
			/// Climbs only until some ancestor has a right sibling, then descends to that sibling's
			/// first leaf. Usually that is one level, so the cost is amortised constant.
			/// </summary>
			public Node Next {
				get {
					// If I am an only node, then Next has no meaning; once we walk up an InternalNode,
					// we've at least as many nodes below us as the starting point.
					for (Node n = this; n.DirectIndex != (int)DirectIndexSpecial.TopLevelNode; n = n.ParentInternalNode) {
						// Check if n is the last node in ParentInternalNode - if not, then we can just
						// walk down nodes[di + 1] - note than the "next" node is the first leaf-node
						// of nodes[DirectIndex + 1]
						if (n.DirectIndex < n.ParentInternalNode.DirectChildCount - 1)
							return InternalNode.FirstLeafNode(n.ParentInternalNode.Nodes[n.DirectIndex + 1]);
					}
					// This node is the last in its container.
					return null;
				}
			}
			/// <summary>
			/// Mirror of Next: climbs until some ancestor has a left sibling, then takes that
			/// sibling's last leaf.
			/// </summary>
			public Node Previous {
				get {
					// If I am an only node, then Previous has no meaning; once we walk up an InternalNode,
					// we've at least as many nodes below us as the starting point.
					for (Node n = this; n.DirectIndex != (int)DirectIndexSpecial.TopLevelNode; n = n.ParentInternalNode) {
						// Check if n is the first node in ParentInternalNode - if not, then we can just
						// walk down nodes[di - 1] - note than the "previous" node is the last leaf-node
						// of nodes[DirectIndex - 1]
						if (n.DirectIndex > 0)
							return InternalNode.LastLeafNode(n.ParentInternalNode.Nodes[n.DirectIndex - 1]);
					}
					// This node is the first in its container.
					return null;
				}
			}
			/// <summary>
			/// Insert a new Node in this View. Always insert immediately before the current member of the container.
			/// Normally we have an invariant that means that the mode reached by using AList[AList.Count] is the
			/// newly added node.
			/// </summary>
			/// <param name="toInsert"> </param>
			public void Insert(Node toInsert) {
				// Insert the new Node as a child at this position, but first separate the node into a new container,
				// creating a new InternalNode and adding the node at position 0.
				if (DirectIndex == (int)DirectIndexSpecial.TopLevelNode)
					ParentContainer.NewRootLevel();
				else
					ParentInternalNode.EnsureRoomForChild();
				// This runs after EnsureRoomForChild because a split there may move this node to a
				// new parent and change DirectIndex. Jamming at DirectIndex pushes this node one
				// slot right, so the new node ends up in front of it.
				ParentInternalNode.JamInChild(toInsert, DirectIndex);
				// Propagates the inserted leaf count to the root so Count and the Index sums stay
				// correct.
				ParentInternalNode.ChildCountChanged(toInsert.ChildCount);
			}
			/// <summary>
			/// Like Insert but add immediately after (easy case!)
			/// </summary>
			/// <param name="toAppend"> </param>
			public void Append(Node toAppend) {
				if (DirectIndex == (int)DirectIndexSpecial.TopLevelNode)
					ParentContainer.NewRootLevel();
				else
					ParentInternalNode.EnsureRoomForChild();
				// DirectIndex + 1 puts the new node just after this one. When DirectIndex is the
				// last used slot, this equals DirectChildCount, which is a plain append.
				ParentInternalNode.JamInChild(toAppend, DirectIndex + 1);
				ParentInternalNode.ChildCountChanged(toAppend.ChildCount);
			}
			/// <summary>
			/// Remove a node from its container (which could be multiple levels of node above it, but not the special
			/// "root" node (Node is a member of a "real" container only if it has a non-null parent of which DirectIndex is not used)).
			/// Only legal iff DirectIndex != TopLevelNode,
			/// IndexOf(node) != -1, node.Container != null.
			/// </summary>
			/// <returns> </returns>
			public void Remove() {
				// A root leaf removed empties the list entirely.
				if (DirectIndex == (int)DirectIndexSpecial.TopLevelNode) {
					ParentContainer.Root = null;
				}
				else {
					InternalNode p = ParentInternalNode;
					p.YankOutChild(DirectIndex);
					// Counts are subtracted before the merge, because MergeIfRequired reads
					// DirectChildCount and redistributes without fixing ancestor ChildCount.
					p.ChildCountChanged(-ChildCount);
					// We could have been at the low end of the child node count range - need to merge
					p.MergeIfRequired();
				}
				// Leaves the node detached with DirectIndex -1 and no parent, so it can be added
				// to any list again.
				SetRoot(null);
			}
			public void RemoveContainerLinkages() {
				SetRoot(null);
			}
		}
		/// <summary>
		/// A FixedValueNode is a leaf node that has an Object which can be accessed without the need for derivation.
		/// The Value can be changed by replacing the Node.
		/// </summary>
		public class FixedValueNode : Node {
			private object pValue;
			/// <summary>
			/// Create a FastArrayList.FixedValueNode with the given fixed value accessed by the Value property.
			/// </summary>
			/// <param name="val"> </param>
			public FixedValueNode(object val) {
				pValue = val;
			}
			public object Value {
				get {
					return pValue;
				}
			}
		}
		/// <summary>
		/// A ValueNode is a leaf node that has an Object member that can be accessed. By direct reference; derivation is not
		/// necessary merely for access to the data (e.g. no other related data needed).
		/// </summary>
		public class ValueNode :
			Node {
			/// <summary>
			/// This is a public field, so it can be changed in place, unlike FixedValueNode.Value.
			/// </summary>
			public object Value;
			/// <summary>
			/// Create a FastArrayList.ValueNode with the given accessed by the Value property.
			/// </summary>
			/// <param name="val"> </param>
			public ValueNode(object val) {
				Value = val;
			}
			public ValueNode() : base() { }
		}
		// This design of storing internal nodes as arrays gives no other options than to derive from
		// the standard classes, since the standard classes do not offer specifying a starting guess
		// as to their capacity that is expectable for our use (they grow by powers of two).
		// The logic of the problems of dealing with the classes seems to be the only worthwhile reason
		// to have ValueNode, otherwise the generic object or other fixed size internal object is appropriate.
		// With the object array requirements, the implementation is such as to require the values to be of
		// fixed size of member Value or for derived classes refering the Value as derived.
		// The algorithm for searching is to start at the bottom for multi-node containers and work up until a
		// node of the index is found within a container. Indexes ascending down the hierarchy
		// are dependable from looking at DirectIndex and the size of all siblings to the left at all levels
		// below the node sought, to the actual position in the value array. A specialtity is the location of
		// the first item in a container, which is always the first item under an InternalNode.
		internal class InternalNode :
			Node {
			internal InternalNode()
				: base() {
				ChildCount = 0;
				// A fixed array of Width slots. Unused slots are kept null, and JamInChild and
				// YankOutChild rely on that when shifting.
				Nodes = new Node[Width];
			}
			/// <summary>
			/// Find the leaf node at the given global position, which we assume is a member of node n.
			/// Only for internal use.
			/// </summary>
			/// <param name="n"> </param>
			/// <param name="index"> </param>
			/// <returns> </returns>
			internal static Node LeafNode(Node n, int index) {
				for (; ; ) {
					InternalNode p;
					if ((p = n as InternalNode) == null)
						break;
					// We have to detect cases where an InternalNode has only one entry which is
					// much easier to do at the level below than trying to catch it during
					// child/container adjustments.
					int i = 0;
					// Skips whole children whose leaf count lies entirely before index, reducing
					// index as it goes. For example, with child counts 4 and 5 and index 6, it
					// skips the first child and continues into the second with index 2. The
					// caller's range check keeps i below DirectChildCount.
					for (; (n = p.Nodes[i]).ChildCount <= index; index -= n.ChildCount, ++i) {
						;
					}
				}
				return n;
			}
			internal static Node FirstLeafNode(Node n) {
				for (; ; ) {
					InternalNode p;
					if ((p = n as InternalNode) == null)
						break;
					n = p.Nodes[0];
				}
				return n;
			}
			internal static Node LastLeafNode(Node n) {
				for (; ; ) {
					InternalNode p;
					if ((p = n as InternalNode) == null)
						break;
					n = p.Nodes[p.DirectChildCount - 1];
				}
				return n;
			}
			/// <summary>
			/// Enusre that this can accept a new child at the end. If required, the 
			/// call is for this, we split it making a new InternalNode at the next level up.
			/// </summary>
			internal void EnsureRoomForChild() {
				// Splitting happens only when all 8 slots are used. A split leaves two nodes with
				// 4 children each.
				if (DirectChildCount < Width)
					return;
				// If we get here, we need to split up into two. If we are the top level, then we must
				// first make a new parent.
				if (DirectIndex == (int)DirectIndexSpecial.TopLevelNode)
					ParentContainer.NewRootLevel();
				// Our parent node is now guaranteed to not be full, so we recurse back up to
				// allow them to expand rightwards if they can't just take our new child in.
				ParentInternalNode.EnsureRoomForChild();
				// Our direct parent is now guaranteed to have enough room - we ourselves are
				// clearly not currently representing a new root - then we fill in his new child
				// with half our data and move in the left half to take the place of former space.
				InternalNode newNode = new InternalNode();
				for (int i = SplitKeepWidth; i < Width; ++i) {
					Node tmpChild = Nodes[i];
					// "Undo" the backlink (vital in error checking which is the ultimate reason the code asserted via getting the wrong answer).
					Nodes[i] = null;
					newNode.Nodes[i - SplitKeepWidth] = tmpChild;
					tmpChild.SetChild(newNode, i - SplitKeepWidth);
					// Leaf counts move between the two halves only. Their sum is unchanged, so no
					// ancestor update is needed.
					newNode.ChildCount += tmpChild.ChildCount;
					ChildCount -= tmpChild.ChildCount;
				}
				newNode.DirectChildCount = SplitKeepWidth;
				DirectChildCount = SplitKeepWidth;
				// ChildCount information is unchanged for the parent, since the nodes
				// moved from him were in his list already. This also eliminates the need
				// to work our way up the parent chain fixing the ChildCount information, which
				// would be necessary if this operation was an insert.
				ParentInternalNode.JamInChild(newNode, DirectIndex + 1);
			}
			/// <summary>
			/// Make a child of the given position. Nobody should use Null Child Nodes
			/// to start with since those may not destructors, but it doesn't make anyone's life
			/// any easier.
			/// Caller is responsible for making sure there is enough room for the Child.
			/// </summary>
			/// <param name="newChild"> </param>
			/// <param name="position"> </param>
			internal void JamInChild(Node newChild, int position) {
				// Shifts children in slots from position up to the end one place right, updating
				// each moved child's DirectIndex. The contents of the last slot are overwritten,
				// so the caller must ensure it is free.
				int i = Width;
				while (--i > position) {
					Node tmpChild = Nodes[i - 1];
					if (tmpChild != null) {
						Nodes[i] = tmpChild;
						tmpChild.DirectIndex = i;
					}
				}
				Nodes[position] = newChild;
				// SetChild also resets DirectIndex, so a node that previously was a root or
				// detached becomes a normal child here.
				newChild.SetChild(this, position);
				DirectChildCount += 1;
			}
			/// <summary>
			/// Check if this node should be merged with an existing node to conserve nodes (they are wasteful!)
			/// The rules for merging are (in order)
			/// (1) Don't merge if we are already at or above the width/2 size.
			/// (2) Merge with either sibling if it is below width size, merging with whichever has space available,
			///     preferring the left if both do.
			/// </summary>
			internal void MergeIfRequired() {
				// Check if we need to move things around at both levels - could be both full during changeover.
				if (DirectIndex == (int)DirectIndexSpecial.TopLevelNode) {
					// Check if we are down to just one node at the top. Unfortunately the check isn't good enough
					// since we need to loop, and the check applies to InternalNodes only so some checking is needed
					// when we replace an internal node by a leaf node.
					FastArrayList p = ParentContainer;
					InternalNode fp;
					// Loops because a root with one child may be replaced by another InternalNode
					// that also has a single child. Stops at a leaf or at a node with two or more
					// children.
					while ((fp = p.Root as InternalNode) != null && fp.DirectChildCount == 1) {
						// Promote the root child.
						fp.Nodes[0].SetRoot(p);
						p.Root = fp.Nodes[0];
					}
					return;
				}
				// Check the space available in siblings above and below. If they exist and don't have
				// space, we stop, since obviously they must be more than half full.
				InternalNode parent = ParentInternalNode;
				// The nodes we are allowed to consider for potential merge starts at first ..
				int first = DirectIndex - 1;
				if (first < 0)
					first = 0;
				// .. and tails off at last ..
				int last = DirectIndex + 1;
				if (last >= parent.DirectChildCount)
					last--;
				// .. which is "total" in number
				int total = last - first + 1;
				int childCountSum = 0;
				int minChildCount = Width;	// Minimum DirectChildCount of any sibling
				int maxChildCount = 0;		// Max DirectChildCount of any sibling
				int i;
				// Count the direct children of all the nodes being considered
				for (i = first; i <= last; i++) {
					// Assumes that all siblings in the window are InternalNodes. Siblings share a
					// depth, since splits and new levels only ever add nodes alongside or above
					// existing ones.
					int tmp = ((InternalNode)parent.Nodes[i]).DirectChildCount;
					childCountSum += tmp;
					if (tmp < minChildCount)
						minChildCount = tmp;
					if (tmp > maxChildCount)
						maxChildCount = tmp;
				}
				// Fewest nodes needed at 4 children each, rounded up. For example, direct counts
				// 2, 3 and 2 sum to 7, which gives width 2, so the three siblings become two with
				// 4 and 3 children and the third is removed.
				int width = (childCountSum + SplitMoveWidth - 1) / SplitMoveWidth;
				// width is the number of nodes we want after the merge unless that forces them to be actually full.
				// If width== parent.DirectChildCount we are done - no more space is available than we have alreay.
				if (width > total) {
					// Even if there is no room for smaller nodes, the difference in sizes must be large enough to get any
					// benefit from spliting the child nodes around
					if (maxChildCount - minChildCount < 5)
						return;
					// Keep the same number of nodes but even out their sizes
					width = total;
				}
				// Now move all nodes into the buffer, which we are guaranteed is big enough.
				int j = 0;
				for (i = first; i <= last; i++) {
					InternalNode node = (InternalNode)parent.Nodes[i];
					int NodeChildCount = node.DirectChildCount;
					// ChildBuffer has 3 * Width slots, enough for three full siblings, so the copy
					// can never overflow.
					Array.Copy(node.Nodes, 0, ChildBuffer, j, NodeChildCount);
					j += NodeChildCount;
				}
				// The "average" node will have split/width children, the first
				// split%width nodes will have one extra child to fill out the first
				// nodes exactly.
				int eachChildSize = childCountSum / width;
				int leftOverChildren = childCountSum % width;
				int alloc = first + width - 1;	// Last index of nodes we can allcate.
				j = 0;
				for (i = first; i <= alloc; i++) {
					int cSize = eachChildSize;
					// The first childCountSum % width nodes get one extra child. For example, 7
					// over 2 nodes gives 4 and 3.
					if (--leftOverChildren >= 0)
						cSize += 1;
					int k;
					InternalNode node = (InternalNode)parent.Nodes[i];
					node.ChildCount = 0;
					node.DirectChildCount = cSize;
					for (k = 0; k < cSize; k++) {
						Node child = ChildBuffer[j];
						// Free up the non-null entry to signal that it is assigned in node
						ChildBuffer[j++] = null;
						node.Nodes[k] = child;
						node.ChildCount += child.ChildCount;
						child.SetChild(node, k);
					}
					// Fill in the supernumerary node slots with null
					while (k < Width) {
						node.Nodes[k++] = null;
					}
				}
				// Finally walk all nodes up remaining to compact/delete them.
				while (last >= i) {
					parent.YankOutChild(last--);
				}
				// Now our neighbors might be more than 1/2 full but still too empty to
				// justify four nodes - reject this as an exit condition by re-calling.
				if (width < total)
					parent.MergeIfRequired();
			}
			// Return true if the two nodes can be merged - there merged node will be
			// at least half full.
			private static bool CanMerge(InternalNode left, InternalNode right) {
				// Rather than checking occupancy from the edges, we just count the non-null entries
				// up to SplitKeepWidth.
				int lCount = 0;
				for (; lCount < SplitKeepWidth && left.Nodes[lCount] != null; lCount++) {
					;
				}
				int rCount = 0;
				for (; rCount < SplitKeepWidth && right.Nodes[rCount] != null; rCount++) {
					;
				}
				// The left node can be absorbed if it has one child or fewer and both fit in one
				// node. Either node can be absorbed if the right has one child or fewer, or if the
				// two together are below half width.
				if (lCount <= 1 && lCount + rCount <= Width)
					return true;
				if (rCount <= 1 || lCount + rCount < SplitMoveWidth)
					return true;
				return false;
			}
			/// <summary>
			/// Remove a child from the list, slide the pointers above down to the low end of the child array.
			/// Do not change any information about child counts, the caller must do that.
			/// </summary>
			/// <param name="position"> </param>
			internal void YankOutChild(int position) {
				// The removed child is detached here. Later slots shift left and the last slot is
				// nulled, so used slots stay contiguous from 0.
				Nodes[position].SetRoot(null);
				for (int i = position; i < Width - 1; i++) {	// Yuk expensive!! Just shifting pointers over
					Node tmpChild = Nodes[i + 1];
					Nodes[i] = tmpChild;
					if (tmpChild != null)
						tmpChild.DirectIndex = i;
				}
				Nodes[Width - 1] = null;
				DirectChildCount -= 1;
			}
			/// <summary>
			/// Update the ChildCount information for this node and its parents all the way up to
			/// the container root
			/// </summary>
			/// <param name="change"> - the change in the number of value-nodes to be desected from.</param>
			internal void ChildCountChanged(int change) {
				// Walks every ancestor to the top level. This costs the tree height, and leaf
				// counts stay exact on every path.
				InternalNode n = this;
				for (; ; ) {
					n.ChildCount += change;
					if (n.DirectIndex == (int)DirectIndexSpecial.TopLevelNode)
						break;
					n = n.ParentInternalNode;
				}
			}
			// Node to child as fast as possible without messing with what we don't have to (overhead of object initializers we normally
			// don't need).
			private const	int	Width = 8;
			/// <summary>
			/// Keep and move are both 4, so a full node of 8 splits evenly.
			/// </summary>
			private const	int	SplitKeepWidth = Width / 2;		// When splitting an InternalNode, how many of its children stay with it
			private const	int	SplitMoveWidth = Width / 2;		// When splitting an InternalNode, how many children move to the new node
			internal Node[]		Nodes;	// All the children.
			internal int		DirectChildCount;	// How many Nodes we use as direct children
			private readonly Node[]
								ChildBuffer = new Node[3 * Width];	// Avoid intermediate allocations in MergeIfRequired
		};
		// Implement the above data structure using functional code that doesn't depend on "this" too much
		private FastArrayList.Node	Root;		// Unless the data structure is empty, this node has no parent
		/// <summary>
		/// Wraps the current root in a new InternalNode so that it gains a parent. Count stays the
		/// same because the new root's ChildCount equals the old root's.
		/// </summary>
		private void NewRootLevel() {
			InternalNode tmpNode = new InternalNode();
			tmpNode.SetRoot(this);
			tmpNode.JamInChild(Root, 0);
			tmpNode.ChildCountChanged(Root.ChildCount);
			Root = tmpNode;
		}
		/// <summary>
		/// Identify the number of node contained in the FastArrayList. This is the top level node's
		/// Count property.
		/// </summary>
		/// <returns> </returns>
		public int Count {
			get {
				return Root == null
					? 0
					: Root.ChildCount;
			}
		}
		public Node this[int index] {
			get {
				// Negative indexes are not caught here. They fall into the descent.
				if (index >= Count)
					throw new ArgumentOutOfRangeException(Translation.GeneralKeyBuilder.I("index"), index, Translation.GeneralKeyBuilder.I("value must be less than Count"));
				return InternalNode.LeafNode(Root, index);
			}
		}
		/// <summary>
		/// Identify the position of a node within the container
		/// </summary>
		/// <param name="n"> </param>
		/// <returns></returns>
		public int IndexOf(Node n) {
			int index;
			// The membership check compares the top-level owner, which costs one full climb. A
			// detached node gives -1.
			return ReferenceEquals(n.ContainerWithIndex(out index), this)
				? index
				: -1;
		}
		/// <summary>
		/// The first node, or null if Count == 0.
		/// </summary>
		public Node Start {
			get {
				return Root == null
					? null
					: InternalNode.FirstLeafNode(Root);
			}
		}
		/// <summary>
		/// The last node, or null if Count == 0.
		/// </summary>
		public Node End {
			get {
				return Root == null
					? null
					: InternalNode.LastLeafNode(Root);
			}
		}
		/// <summary>
		/// Append a node to the end of the container. Equivalent to (AList[AList.Count]=) or Insert(AList.Count, ...) but faster
		/// since also works if the container is empty!
		/// </summary>
		/// <param name="node"> </param>
		public void Add(Node node) {
			// The first node becomes the root directly, with no InternalNode around it. Every
			// later insert then goes through NewRootLevel.
			if (Root == null) {
				Root = node;
				node.SetRoot(this);
				return;
			}
			End.Append(node);
		}
		/// <summary>
		/// Position is 0-based
		/// </summary>
		/// <param name="position"> </param>
		/// <param name="node"> </param>
		public void Insert(int position, Node node) {
			// position equal to Count appends, because this[Count] would throw.
			if (position == Count)
				Add(node);
			else
				this[position].Insert(node);
		}
		/// <summary>
		/// Remove the given node from its container.
		/// </summary>
		/// <param name="node"></param>
		public void Remove(Node node) {
			node.Remove();

		}
		/// <summary>
		/// Remove the nth element from the array, shifting over the others.
		/// </summary>
		/// <param name="position"> </param>
		public void RemoveAt(int position) {
			this[position].Remove();
		}
		/// <summary>
		/// Erase all the values and give back memory.
		/// </summary>
		public void Clear() {
			for (Node n = Start, next;
				n != null;
			) {
				// Next is read before detaching, since SetRoot(null) sets DirectIndex to -1 and
				// Next would then return null.
				next = n.Next;
				n.SetRoot(null);
				n = next;
			}
			// Internal nodes are dropped without being unlinked. Only the leaves are detached, so
			// they can be reused.
			Root = null;
		}
	}
}
