/*
 * Models a row edge. A row either holds its own cell list, which makes it a leaf for BuildEdges,
 * or holds child rows, and constructors given a parent append the new row to it. SubTable offers
 * seven named section rows, from group header through body to the footers, each created lazily on
 * first access. These sections stay out of Children until RemoveDeadwood adds the ones that were
 * used as children, in a fixed header-to-footer order, and then merges single-child chains as the
 * base does.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;


namespace Dalsavik.Libraries.RDL2010
{ 
	[DebuggerDisplay("TableRow { DebugOutput } ")]
	public class TableRow : TableEdge<TableRow>, IRdlHeight
	{
		/// <summary>
		/// AtEdge counts this row as a leaf only when IsUsed holds for this list; the padding in
		/// Table edits this same list after flattening.
		/// </summary>
		public List < TablixCell > TablixCells;		

		public TableRow(TableRow parent, Size? height, IEnumerable<TablixCell> cells)
		{
			if (parent != null)
			{
				this.Parent = parent;
				if (parent.children == null)
					parent.children = new List<TableRow>();
				parent.children.Add(this);
			}
			Height = height;
			// ToList gives the row its own list, so later changes to the caller's sequence do not
			// affect it.
			TablixCells = cells != null ? cells.ToList() : null;
		}

		/// <summary>
		/// With no cells passed, params supplies an empty array, so TablixCells becomes an empty
		/// list rather than null.
		/// </summary>
		public TableRow(TableRow parent, params TablixCell[] cells) : this(parent, null, cells)
		{ }

		public TableRow(TableRow parent, IEnumerable<TablixCell> cells) : this(parent, null, cells)
		{ }

		public TableRow()
		{ }

		/// <summary>
		/// The child is created without a parent so the constructor does not append it. It is then
		/// inserted at the given position instead of being added at the end.
		/// </summary>
		public TableRow InsertChild(int where, Size? height, IEnumerable<TablixCell> cells)
		{
			var child = new TableRow(null, height, cells);
			child.Parent = this;
			if (children == null)
				children = new List<TableRow>();
			children.Insert(where, child);
			return child;
		}

		public TableRow InsertChild(int where, Size? height, params TablixCell[] cells)
		{
			return InsertChild(where, height, (IEnumerable<TablixCell>)cells);
		}

		public TableRow InsertChild(int where, params TablixCell[] cells)
		{
			return InsertChild(where, null, (IEnumerable<TablixCell>)cells);
		}



		public Size? Height { get; set; }
		/// <summary>
		/// A row whose cell list passes IsUsed is a leaf; rows without cells are only structure.
		/// </summary>
		public override bool AtEdge { get { return IsUsed(TablixCells); } }

		public TableRow AddCells(params TablixCell[] cells)
		{
			if (TablixCells == null)
				TablixCells = new List<TablixCell>();
			TablixCells.AddRange(cells);
			return this;
		}

		public TableRow InsertCell(int where, TablixCell cell)
		{
			if (TablixCells == null)
				TablixCells = new List<TablixCell>();
			TablixCells.Insert(where, cell);
			return this;
		}

		/// <summary>
		/// Merging keeps the taller height; for example, heights of 0.2in and 0.3in leave 0.3in. A
		/// null own height takes the child's, because the lifted comparison is false whenever
		/// either side is null. The child's cells, when present, replace this row's.
		/// </summary>
		protected override void MoveEdge(TableRow edge)
		{
			// height ...
			if (edge.Height > Height || (Height == null && edge.Height != null))
				Height = edge.Height;
			// cells ...
			if (edge.TablixCells != null)
				TablixCells = edge.TablixCells;
		}

		// when building a (sub) hierarchy, a row structure remains nested -- this enables table headers in the ... 
		public TableRow MoveChildrenToNewChildTableRow(bool KeepTogether = true)
		{
			// Moves every current child under one new row, which becomes this row's only child,
			// then reparents each moved child and sets the new row's KeepTogether from the
			// argument.
			var oldChildren = children;
			children = null;

			// the new structure becomes the "holding" row that facilitates table headers and foooters
			var beforeBreakRow = new TableRow(this);
			// children was cleared before the constructor appended the new row, so that row is the
			// sole child and receives the old list as its own.
			beforeBreakRow.children = oldChildren;
			if (oldChildren != null)
				foreach (var child in oldChildren)
					child.Parent = beforeBreakRow;
			beforeBreakRow.KeepTogether = KeepTogether;			
			return beforeBreakRow;			
		}

		/// <summary>
		/// Replaces the child in place, keeping its position. oldChild must already be a child,
		/// since IndexOf gives -1 otherwise and the list indexer throws.
		/// </summary>
		public void ReplaceChild(TableRow oldChild, TableRow newChild)
		{
			newChild.Parent = this;
			children[children.IndexOf(oldChild)] = newChild;
		}
	}

	[DebuggerDisplay("SubTable {DebugOutput}")]
	public class SubTable : TableRow
	{		
		// generally, only one of the elements in the subtable will have content, the others are structure ...
		private TableRow pGroupHeader;
		private TableRow pAfterGroupHeader;
		
		private TableRow pColumnHeaders;
		private TableRow pBody;
		private TableRow pBeforeGroupFooter;

		private TableRow pGroupFooter;
		private TableRow pAfterGroupFooter;
		private bool pKeepElementTogether;

		/// <summary>
		/// Set once by RemoveDeadwood. Until then, Children returns null and the sections are not
		/// yet children.
		/// </summary>
		bool complete = false;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TableRow GroupHeader { get { if (pGroupHeader == null) { pGroupHeader = new TableRow(); pGroupHeader.Parent = this; }  return pGroupHeader; } }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TableRow AfterGroupHeader { get { if (pAfterGroupHeader == null) { pAfterGroupHeader = new TableRow(); pAfterGroupHeader.Parent = this; }  return pAfterGroupHeader; } }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TableRow ColumnHeaders { get { if (pColumnHeaders == null) { pColumnHeaders = new TableRow(); pColumnHeaders.Parent = this; }  return pColumnHeaders; } }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TableRow Body { get { if (pBody == null) { pBody = new TableRow(); pBody.Parent = this; }  return pBody; } }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TableRow BeforeGroupFooter { get { if (pBeforeGroupFooter == null) { pBeforeGroupFooter = new TableRow(); pBeforeGroupFooter.Parent = this; }  return pBeforeGroupFooter; } }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TableRow GroupFooter { get { if (pGroupFooter == null) { pGroupFooter = new TableRow(); pGroupFooter.Parent = this; }  return pGroupFooter; } }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TableRow AfterGroupFooter { get { if (pAfterGroupFooter == null) { pAfterGroupFooter = new TableRow(); pAfterGroupFooter.Parent = this; }  return pAfterGroupFooter; } }

		public bool KeepElementTogether { get { return pKeepElementTogether; } set { pKeepElementTogether = value; } }

		/// <summary>
		/// Callers reading this property see null before completion, while base methods that read
		/// the children field directly still see whatever was added.
		/// </summary>
		public override IEnumerable<TableRow> Children
		{
			get
			{
				if (complete)
					return base.Children;
				return null;
			}
		}

		/// <summary>
		/// Attaches to the parent when one is given and, through the params constructor, starts
		/// with an empty cell list.
		/// </summary>
		public SubTable(TableRow parent = null) : base(parent)
		{
		}

		/// <summary>
		/// Runs only once. Sections never accessed are still null and are skipped by AddChildren,
		/// so only used sections become children, in header-to-footer order, before the base merge
		/// runs on them.
		/// </summary>
		public override void RemoveDeadwood()
		{
			if (complete)
				return;
			AddChildren(pGroupHeader, pAfterGroupHeader, pColumnHeaders, pBody, pBeforeGroupFooter, pGroupFooter, pAfterGroupFooter);
			complete = true;
			base.RemoveDeadwood();
		}		
	}
}
