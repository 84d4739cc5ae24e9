using System;
using System.Collections.Generic;
using Dalsavik.Libraries.Translation;
using System.Linq;
using Dalsavik.Libraries.TypeInfo;
using System.Diagnostics.CodeAnalysis;

namespace Dalsavik.Libraries.XAF.UI
{
	public class KeyTreeViewManager<NT> : TextTreeViewManager
		where NT : KeyTreeViewManager<NT>.Node
	{
		#region Internal
		readonly Dictionary<Key, NT> NodesByFullKey = new Dictionary<Key, NT>();

		public delegate NT NewNode(Key text, Key fullText);

		public class Node : TextTreeViewManager.Node
		{
			public Node(Key text, Key fullText)
			{
				DroppedText = text;
				FullText = fullText;
				Expanded = false;
			}
			Key pDroppedText;
			Key pFullText;
			public Key DroppedText
			{
				get { return pDroppedText; }
				set
				{
					pDroppedText = value;
					Text = value.Translate();
				}
			}
			public Key FullText
			{
				get { return pFullText; }
				set
				{
					pFullText = value;
					ClosedText = pFullText.Translate();
				}
			}

			/// <summary>
			/// Gets the text used to order the node among its siblings during CleanRows processing.
			/// The default implementation returns the Text of the node.
			/// </summary>
			public virtual String SortText
			{
				get
				{
					return Text;
				}
			}

			/// <summary>
			/// Gets whether or not a node is a significant part of the tree. During CleanRows, a node that is not
			/// significant and has exactly one child is replaced by that child, whose text is combined with its own.
			/// The most common case for insignificant nodes are those nodes in a tree which have been
			/// constructed to be grouping nodes (using <see cref="KeyTreeViewManager{NT}.MakeNode"/>) but which are
			/// not the final part of the path.
			/// </summary>
			public virtual bool IsSignificant
			{
				get { return true; }
			}
		}

		/// <summary>
		/// Create the node named by the input Key as would be returned from Dalsavik.Libraries.Translation.XKey.SplitContext
		/// (that is, the nodes must be split by <see cref="Dalsavik.Libraries.Translation.XKey.SplitContext"/> and added in that
		/// order). If a node already exists with that name, return it instead.
		/// </summary>
		/// <param name="k"></param>
		/// <returns></returns>
		public NT MakeNode(Key k, NewNode newNode)
		{
			NT result;
			// Nodes are cached by full key, so repeated calls with the same path reuse one node.
			if (!NodesByFullKey.TryGetValue(k, out result))
			{
				Key tail;
				Key head = XKey.SplitContext(k, out tail);
				// Registered before creating ancestors; the recursion only visits the shorter
				// tail, so it ends at a key with no tail.
				result = newNode(head, k);
				NodesByFullKey.Add(k, result);
				if (tail == null)
					RootNode.Add(result);
				else
				{
					NT parent = MakeNode(tail, newNode);
					parent.Add(result);
				}
			}
			return result;
		}
		#endregion

		public KeyTreeViewManager(UIFactory uiFactory, ITreeStructuredListComboControl list, bool useSeparateClosedValue = false)
			: base(uiFactory, list, useSeparateClosedValue)
		{
		}

		/// <summary>
		/// Perform the recommended transformations to a given TreeView so that the tree is not deeper than necessary.
		/// </summary>
		/// <returns>Number of rows left after the cleanup</returns>
		public uint CleanRows()
		{
			return CleanRows(RootNode);
		}
		private uint CleanRows(TreeViewManager.Node container)
		{
			uint maxChildren = 0;
			Node[] newNodes = new Node[container.Count];
			int j = container.Count;
			// Walks backward so RemoveAt(j) never shifts the slots still to be read.
			while (--j >= 0)
			{
				Node node = (Node)container[j];
				container.RemoveAt(j);
				if (node.Count > 0)
				{
					uint childCount = CleanRows(node);
					// An insignificant node with one child is replaced by it, the child's text
					// combining both parts.
					if (!node.IsSignificant && node.Count == 1)
					{
						Node onlyChild = (Node)node.First;
						onlyChild.DroppedText = XKey.New(new Key[] { onlyChild.DroppedText, node.DroppedText });
						node = onlyChild;
						// The removed level's single child no longer counts toward the width.
						--childCount;
					}
					if (childCount > maxChildren)
						maxChildren = childCount;
				}
				newNodes[j] = node;
			}
			foreach (Node node in newNodes.OrderBy(node => node.SortText))
				container.Add(node);
			// Result is the widest child level plus this level's count, e.g. 3 children whose
			// largest subtree reports 4 gives 7.
			return maxChildren + (uint)container.Count;
		}
	}
}
