/*
 * Models one node of the Table's column tree, carrying either an absolute Width or a PercentWidth.
 * Each node registers itself with its parent on construction, and reads its tooltip, style, action
 * and bookmark through its TablixHeader. NormalizeSize shares percentages out down the tree before
 * flattening, and MoveEdge lets a parent take over a merged single child's width.
 */
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dalsavik.Libraries.RDL2010
{
	public class TableColumn : TableEdge<TableColumn>, IReportItemActions, IReportItemBookMark, IRdlStyle
	{
		public bool IsInGrouping;	// Set true when this column participates as the row grouping in a VerticalTable style grouping. When column widths are set, these column use the height rather than width specification

		public Size? Width;
		public double? PercentWidth;
		
		public int ColSpan = 1;

		public bool AlwaysHidden
		{
			get
			{
				return false;
			}
		}


		/// <summary>
		/// A non-null parent gets this column appended to its children, so callers need not call
		/// AddChildren. A label creates the TablixHeader.
		/// </summary>
		protected TableColumn(TableColumn parent, Expression label = null)
		{
			this.Parent = parent;
			if (parent != null)
			{
				if (parent.children == null)
					parent.children = new List<TableColumn>();
				parent.children.Add(this);
			}
			if (label != null)
				TablixHeader = new TablixHeader(label);
		}

		public TableColumn(TableColumn parent, Size width, Expression label = null) : this(parent, label)
		{		
			Width = width;
		}

		public TableColumn(TableColumn parent, double percentWidth, Expression label = null) : this(parent, label)
		{
			PercentWidth = percentWidth;
		}

		public TableColumn()
		{ }

		/// <summary>
		/// A leaf takes the whole share it is given. Otherwise each child with a PercentWidth gets
		/// its proportional part; for example, within 60, children of 1 and 2 get 20 and 40.
		/// Children with only an absolute Width are not rescaled.
		/// </summary>
		public void NormalizeSize(double WithIn)
		{
			if (!IsUsed(Children))
			{
				 PercentWidth = WithIn;
				 return;
			}

			var childSum = Children.Sum(x => x.PercentWidth ?? 0d);

			foreach (var child in Children)			
				if (child.PercentWidth != null) 
					child.NormalizeSize(child.PercentWidth.Value * WithIn / childSum);	

			PercentWidth = WithIn;
		}

		/// <summary>
		/// Only columns with some width count as leaves in BuildEdges. A childless column with
		/// neither width is dropped there.
		/// </summary>
		public override bool AtEdge { get { return Width != null || PercentWidth != null; } }

		protected override void MoveEdge(TableColumn edge)
		{
			// When a single child is merged, the larger absolute width is kept. A child with no
			// percentage also clears this column's PercentWidth, so only the absolute width
			// remains.
			if (edge.Width != null && (Width == null || edge.Width > Width))
			{
				Width = edge.Width;
				if (edge.PercentWidth == null)
					PercentWidth = null;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression ToolTip { get { return TablixHeader.ToolTip; } set { TablixHeader.ToolTip = value; } }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Style Style { get { return TablixHeader.Style; } set { TablixHeader.Style = value; } }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ActionInfo ActionInfo { get { return TablixHeader.ActionInfo; } set { TablixHeader.ActionInfo = value; } }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression BookMark { get { return TablixHeader.BookMark; } set { TablixHeader.BookMark = value; } }

	}
}
