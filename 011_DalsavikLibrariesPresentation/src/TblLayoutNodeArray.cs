/*
 * Holds an ordered list of layout nodes with nulls removed, and offers three ways through the tree
 * they form: the flat ColumnArray, an enumerator that also descends into container nodes, and
 * TraverseLayoutNodes with pre and post callbacks. Clone and the + operators copy every node
 * through its own Clone, so a result shares no node objects with its operands. A container holds
 * another TblLayoutNodeArray as its Columns, which is how both walks recurse.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Dalsavik.Libraries.Presentation {
	/// <summary>
	/// TblLayoutNodeArray is a simple one-dimensional (single column) array of TblLayoutNode.
	///</summary>
	public class TblLayoutNodeArray : ICloneable {
		public TblLayoutNodeArray(params TblLayoutNode[] columns)
			: this((IEnumerable<TblLayoutNode>)columns) {
		}
		public TblLayoutNodeArray(IEnumerable<TblLayoutNode> columns) {
			// Null entries are dropped, so Count can be smaller than the input and later nodes
			// move down: passing (a, null, b) gives Count 2 with b at index 1.
			pColumnArray = columns.Where(column => column != null).ToArray();
		}

		public object this[int index] {
			get {
				return pColumnArray[index];
			}
		}
		public int Count {
			get {
				return pColumnArray.Length;
			}
		}
		public IEnumerator GetEnumerator() {
			// The walk is depth-first and visits each parent before its children, not just the top
			// level: for [A, C(x, y), B] with C a container it yields A, C, x, y, B.
			return new BaseColEnumerator(this);
		}
		public object Clone() {
			return new TblLayoutNodeArray(cloneColumns());
		}
		public TblLayoutNode[] cloneColumns() {
			TblLayoutNode[] columns = new TblLayoutNode[ColumnArray.Length];
			int i = 0;
			// we need to clone each array element so performing abstract type operations, even in a base TblLayoutNode, will
			// not result in un-cloned conditions which should be cloned (since we have only a base TblLayoutNode, which should
			// have the capability to generate a clone of itself).
			foreach (TblLayoutNode n in ColumnArray) {
				// Each node's virtual Clone is used, so a container node also copies its own
				// children.
				columns[i++] = n.Clone();
			}
			return columns;
		}
		/// <summary>
		/// Concatenate two TblLayoutNodeArrays into a new TblLayoutNodeArray
		/// holding clones of the nodes of both.
		/// </summary>
		public static TblLayoutNodeArray operator +(TblLayoutNodeArray a, TblLayoutNodeArray b) {
			// Both operands go through cloneColumns, so the same node objects do not end up in two
			// arrays.
			TblLayoutNode[] result = new TblLayoutNode[a.ColumnArray.Length + b.ColumnArray.Length];
			a.cloneColumns().CopyTo(result, 0);
			b.cloneColumns().CopyTo(result, a.ColumnArray.Length);
			return new TblLayoutNodeArray(result);
		}
		public static TblLayoutNodeArray operator +(TblLayoutNodeArray a, TblLayoutNode b) {
			TblLayoutNode[] result = new TblLayoutNode[a.ColumnArray.Length + 1];
			a.cloneColumns().CopyTo(result, 0);
			result[a.ColumnArray.Length] = b.Clone();
			return new TblLayoutNodeArray(result);
		}
		public static TblLayoutNodeArray operator +(TblLayoutNode b, TblLayoutNodeArray a) {
			TblLayoutNode[] result = new TblLayoutNode[a.ColumnArray.Length + 1];
			result[0] = b.Clone();
			a.cloneColumns().CopyTo(result, 1);
			return new TblLayoutNodeArray(result);
		}
		public delegate bool PreviewNode(TblLayoutNode node);
		public delegate void PostviewNode(TblLayoutNode node);
		public void TraverseLayoutNodes(PreviewNode preNode, PostviewNode postNode) {
			for (int i = 0; i < ColumnArray.Length; ++i) {
				TblLayoutNode cn = ColumnArray[i];
				// A false result from preNode skips both the node's children and its postNode
				// call; postNode runs only after all of the node's descendants.
				if (preNode(cn)) {
					if (cn is TblContainerNode && ((TblContainerNode)cn).Columns != null)
						((TblContainerNode)cn).Columns.TraverseLayoutNodes(preNode, postNode);
					postNode(cn);
				}
			}
		}
		public TblLayoutNode[] ColumnArray {
			get {
				return pColumnArray;
			}
		}
		private readonly TblLayoutNode[] pColumnArray;

		#region BaseColEnumerator an enumerator for a TblLayoutNodeArray
		private class BaseColEnumerator : IEnumerator {
			public BaseColEnumerator(TblLayoutNodeArray columns) {
				this.columns = columns.ColumnArray;
				Reset();
			}
			private IEnumerator curEnum { get { return (IEnumerator)colEnums.Peek(); } }
			private TblLayoutNode curContainer { get { return (TblLayoutNode)colContainers.Peek(); } }
			public TblLayoutNode curCol { get { return (TblLayoutNode)Current; } }
			private TblLayoutNode[] columns;
			private Stack colEnums = new Stack();
			private Stack colContainers = new Stack();
			/// <summary>
			/// True right after a list is pushed, before any item of it has been returned, so
			/// MoveNext does not read Current before the first item.
			/// </summary>
			private bool pushed = false;
			private void PushColList(TblLayoutNode container, TblLayoutNode[] cols) {
				colContainers.Push(container);
				colEnums.Push(cols.GetEnumerator());
				pushed = true;
			}
			private void PopColList() {
				colContainers.Pop();
				colEnums.Pop();
			}
			public void Reset() {
				colEnums.Clear();
				PushColList(null, columns);
			}
			public object Current {
				get {
					return curEnum.Current;
				}
			}
			public bool MoveNext() {
				if (!pushed) {
					// The enumerator descends into the item returned last time, so a container's
					// children come straight after the container itself; a container with no
					// columns is not entered.
					if (curCol is TblContainerNode) {
						TblContainerNode cont = (TblContainerNode)curCol;
						if (cont.HasColumns) {
							PushColList(curCol, cont.Columns.ColumnArray);
						}
					}
				}

				do {
					bool newCol = curEnum.MoveNext();
					pushed = false;
					if (newCol)
						return true;
					else {
						// This list is exhausted, so the enumerator pops back to the enclosing
						// list and advances it, returning false only when the top-level list is
						// also done.
						PopColList();
					}
				} while (colEnums.Count > 0);
				return false;
			}
		};
		#endregion
	};
}
