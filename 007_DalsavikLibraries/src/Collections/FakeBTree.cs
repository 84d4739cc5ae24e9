using System;
using System.Collections;

namespace Dalsavik.Libraries.Collections {
	/// <summary>
	/// This class implements a sequential container much like an array or a List,
	/// but with logarithmic performance instead of linear for the operations supported.
	/// It is fast to add or remove items to or from the Container anywhere within a
	/// hierarchy of Nodes. To locate or remove a Node, use the Node.Index property.
	/// Note that the parameterless constructor is protected, since it expects the deriving
	/// class itself to act as the IKeyComparer.
	///
	/// To make this class into a BTree, the deriving class must provide implementations
	/// of the IKeyComparer interface, and Key members must be found in all the Nodes.
	/// This allows FindFirstGreaterEqual() to work at log n performance. To maintain order, use the
	/// Insert() member instead of Add().
	/// </summary>
	public class FakeBTree : FastArrayList {
		/// <summary>
		/// FakeBTree.Node describes node in its FakeBTree for the base level. The construct can be
		/// built on by defining a class DerivedNode that inherits from FakeBTree.Node and defines the members
		/// such as a key on the node, initialization, etc. and defining a class DerivedTree that
		/// inherits from FakeBTree that defines the members of a container, such as both iterator methods.
		/// You of course have to define members operating on just DerivedNode and DerivedTree, such as
		/// retrieving values in the nodes and initializing nodes.
		/// A node is deemed always to be in a container; a Node that has just been removed
		/// from a container has collapsed into a Node to itself.
		/// </summary>
		public class Node :
			FastArrayList.Node {
			/// <summary>
			/// Holds the sort key that FindFirstGreaterEqual and Insert read; the base list never
			/// looks at it.
			/// </summary>
			private object	pKey;
			/// <summary>
			/// This function must be provided by derived classes to represent the sort order of the FakeBTree.
			/// Elements smaller (i.e. according to Comparer.CompareTo) track towards being FirstInContainer
			/// (and Next), elements larger track towards being LastInContainer (and Previous).
			/// </summary>
			public object		Key {
				get {
					return pKey;
				}
				set {
					pKey = value;
				}
			}
			/// <summary>
			/// Identify the Container in which this Node is positioned. Note that the method walks up the FakeBTree
			/// hierarchy so is faster if the Nodes of the Container
			/// are close together (e.g. newly added or nearly so).
			/// == null means that no Container. Note that the Container may match the Container of some Node
			/// other than this one, e.g. consider a Node
			/// that has been removed, isn't in any container, but was in the same one before being removed
			/// as this one.
			/// </summary>
			public new FakeBTree	Container {
				get {
					// The walk to the top level returns the object that Add or NewRootLevel
					// registered, which for this class is a FakeBTree, so the cast holds for nodes
					// placed through this class.
					return (FakeBTree)base.Container;
				}
			}
			public new Node	Next  {
				get {
					return (Node)base.Next;
				}
			}
			public new Node	Previous {
				get {
					return (Node)base.Previous;
				}
			}
		}
		/// <summary>
		/// Only strict less-than is asked for, so keys that compare equal count as not-less and
		/// land in the greater-equal half of the search.
		/// </summary>
		public interface IKeyComparer {
			bool LessThan(object a, object b);
		}
		protected FakeBTree()
			: base() {
			// A derived class using this constructor must implement IKeyComparer itself, or this
			// cast throws InvalidCastException at construction.
			Comparer = (IKeyComparer)this;
		}
		public FakeBTree(IKeyComparer comparer)
			: base() {
			Comparer = comparer;
		}
		private IKeyComparer Comparer;
		public new Node this[int index] {
			get {
				return (Node)base[index];
			}
		}
		/// <summary>
		/// Lower-bound binary search over positions [s, e). For keys 1,3,3,7 and a search for 3, it
		/// narrows to position 1, the first 3. Each this[m] is itself a logarithmic descent, so the
		/// whole search costs about log² n.
		/// </summary>
		public Node FindFirstGreaterEqual(object key) {
			int s = 0;
			int e = this.Count;
			while (s != e) {
				int m = (s + e) / 2;
				if (Comparer.LessThan(this[m].Key, key))
					s = m + 1;
				else
					e = m;
			}
			// s only reaches Count when every key is less than the argument, including the empty
			// list; null then means the new node belongs at the end.
			if (s == this.Count)
				return null;
			return this[s];
		}
		public new Node Start {
			get {
				return (Node)base.Start;
			}
		}
		public new Node End {
			get {
				return (Node)base.End;
			}
		}
		/// <summary>
		/// The node goes before the first key that is not less than its own, so equal keys keep
		/// insertion order, with the newest last among its equals. This only stays sorted if every
		/// node came in through this method.
		/// </summary>
		public void Insert(Node node) {
			Node before = FindFirstGreaterEqual(node.Key);
			if (before == null)
				Add(node);
			else
				before.Insert(node);
		}
		public void Remove(Node node) {
			node.Remove();
		}
	}
}
