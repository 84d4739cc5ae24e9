using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Dalsavik.Libraries;
using Dalsavik.Libraries.XAF.Database.Layout;
using XLAT = Dalsavik.Libraries.Translation.XlatAttribute;

namespace Dalsavik.Libraries.DBILibrary
{
	/// <summary>
	/// The DBI_PathToRowsTree maintains the DAG formed by paths which share common prefixes (that end on a DLD_Row, not a DLD_Column in their path).
	/// The leaves then contain any sub-rows of those rows (in the same tree). The upper levels of the tree represent intermediate rows.
	/// 
	/// It is an Enumerable object whose enumeration gives all resolved paths (a.k.a. path is a leaf paths), that is, paths in which no intermediate rows
	///	remain, or just the last column is a path. Note that there may be intermediate rows whose paths have no further
	///	sub-paths, so those are not considered "resolved".
	///
	/// Tree root will be created based on first non-null rootRow
	/// </summary>
	/// <typeparam name="NT">Type of nodes in the tree</typeparam>
	public abstract class DBI_PathToRowsTree<NT> : IEnumerable<NT> where NT : DBI_PathToRowsTree<NT>.Node
	{
		/// <summary>
		/// Creates a dag object using the given schema.
		/// Sub-classes may require arguments, but their underlying details are not important here.
		/// A sub-class which doesn't require additional info should define a default constructor which
		/// just calls this constructor with a null schema; in that case the underlying code will initialize the schema
		/// based on the first path provided.
		/// </summary>
		/// <param name="rootRowSchema"></param>
		public DBI_PathToRowsTree(DBI_Table rootRowSchema)
		{
			RootRowSchema = rootRowSchema;
		}

		private DBI_Table RootRowSchema;

		private NT pRootNode;
		/// <summary>
		/// Gets the root node (or null if no node is present). This node does not have a verbose representation and does not count as a 'querying node'
		/// when enumerating the tree
		/// </summary>
		public NT RootNode
		{
			get { return pRootNode; }
		}

		/// <summary>
		/// Gets the node corresponding to the prefix of the given path, the remaining
		/// path would be a row that needs to be added to that node.
		/// </summary>
		/// <param name="p">path to a column. The prefix will be inspected to determine the result</param>
		/// <returns>Node representing the path's referenced row</returns>
		public NT GetNode(DBI_Path p)
		{
			return GetNode(p.PathToContainingRow);
		}

		/// <summary>
		/// Get the node associated with the path for the data row.  If "p" contains links the node is constructed down the chain until
		/// the start of the path is found, then all the children are linked up
		/// </summary>
		/// <param name="p">Path to list of children for row</param>
		/// <returns></returns>
		public NT GetNode(DBI_PathToRow p)
		{
			// A tree built without a schema takes its root table from the first path it is given.
			if (RootRowSchema == null)
				RootRowSchema = p.Table;
			NT result;
			if (!Index.TryGetValue(p, out result))
			{
				// Parents are made before their children by recursing on the prefix. So every
				// node's ReferencingRowNode is already in Index, and only the simple path becomes
				// the root.
				if (p.IsSimple)
					pRootNode = result = NewNode(p, null);
				else
					result = NewNode(p, GetNode(p.AllButLastLink));
				Index[p] = result;
			}
			return result;
		}

		/// <summary>
		/// Simple lookup that does not construct a node
		/// </summary>
		/// <param name="p">Path to node/row</param>
		/// <returns></returns>
		public NT QueryNode(DBI_Path p)
		{
			NT result;
			Index.TryGetValue(p.PathToContainingRow, out result);
			return result;
		}
		/// <summary>
		/// Provide an enumeration for each node.
		/// </summary>
		/// <returns></returns>
		public IEnumerator<NT> GetEnumerator()
		{
			// Enumeration goes over all indexed nodes, the root included, in dictionary order; no
			// parent-before-child order is promised.
			return Index.Values.GetEnumerator();
		}
		#region Implementation of IEnumerable
		IEnumerator IEnumerable.GetEnumerator()
		{
			return Index.Values.GetEnumerator();
		}
		#endregion

		/// <summary>
		/// A node is generated for each link, so path = alpha-beta:"ts", creates
		///		root node  (retrieved with GetRootNode)
		///		node representing rows of table beta
		///		node representing rows of table alpha
		///		(each containing info about how they are reached by the referencing column name:
		///		node alpha, column name "beta"
		///		node root, column name "alpha"
		/// </summary>
		public class Node
		{
			/// <summary>
			/// The node corresponding to the sub-path without the last column, so the node of a row containing the subnode's row
			/// as a child. For paths representing deeply nested rows this will recurse to the root node.
			/// </summary>
			public readonly NT ReferencingRowNode;	// for binary/enumeration searches on the link, this also serves as the key (since a path is defined as the link from the previous node to it self)
			/// <summary>
			/// This is the path from the root map node to here
			/// </summary>
			public readonly DBI_PathToRow Path;

			public Node(DBI_PathToRow p, NT referencingRowNode)
			{
				ReferencingRowNode = referencingRowNode;
				Path = p;
			}
		}

		/// <summary>
		/// Override to create a node derived from DBI_PathToRowsTree.Node representing the path p illustrating how the row is reached
		/// from the referencing node.
		/// </summary>
		/// <param name="path"></param>
		/// <param name="parent"></param>
		/// <returns></returns>
		protected abstract NT NewNode(DBI_PathToRow path, NT parent);

		/// <summary>
		/// Keyed on path equality, so two separately built but equal paths share one node.
		/// </summary>
		private readonly Dictionary<DBI_PathToRow, NT> Index = new Dictionary<DBI_PathToRow, NT>();
	}
}
