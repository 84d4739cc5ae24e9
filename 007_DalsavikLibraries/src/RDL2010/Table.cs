/*
 * Builds a Tablix from a tree of TableRow and TableColumn edges that callers assemble with AddRow
 * and AddColumn. The first time properties are written, Complete runs once. It normalizes column
 * percentages, collapses single-child chains, and flattens both trees into body rows and columns.
 * It then builds the row and column member hierarchies, fills an empty body with a hidden
 * placeholder, and pads short rows so their cells cover every column. Rows and columns must all be
 * added before that first write, because completed stops any later rebuild.
 */
using System;
using System.Xml;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;

namespace Dalsavik.Libraries.RDL2010
{
	/// <summary>
	/// A visual element, containing formatted data values arranged in a grid of rows and columns. 
	/// </summary>
	[DebuggerDisplay("{DebugOutput}")]
	public class Table : Tablix
	{ 
		static readonly Size colPadding = new Size(0.05, Size.Units.Inches);
		
		public TableRow RowHierarchy;
		public TableColumn ColumnHierarchy;
		
		/// <summary>
		/// Used for every leaf row whose Height is null, and for the blank row that stands in for
		/// an empty body.
		/// </summary>
		public Size DefaultRowHeight = new Size(.1, Size.Units.Inches);		

		public Table(Size? width)
		{
			XmlIdentifier = "Tablix";
			base.Width = width;
		}

		public Table(double percentWidth = 0)
		{
			XmlIdentifier = "Tablix";
			base.PercentWidth = percentWidth;
		}

		public int NCol;

		private bool completed = false;
		/// <summary>
		/// The completed guard keeps repeated AddProperties calls from rebuilding the body or
		/// appending padding cells a second time.
		/// </summary>
		private bool Complete()
		{
			if (completed) 
				return true;
			completed = true;

			// Percentages are normalized before flattening; for example, root children of 30 and
			// 10 become 75 and 25 within the root's 100.
			ColumnHierarchy.NormalizeSize(100);
			// Merging single-child chains first means each remaining leaf edge turns into exactly
			// one body row or column.
			RowHierarchy.RemoveDeadwood();
			ColumnHierarchy.RemoveDeadwood();

			var rowEdges = RowHierarchy.BuildEdges();
			var columnEdges = ColumnHierarchy.BuildEdges();

			// Each leaf row becomes one TablixRow holding that row's own cell list, so padding
			// below changes those same lists.
			TablixBody.TablixRows = rowEdges.Select(x => new TablixRow(x.Height ?? DefaultRowHeight, x.TablixCells)).ToList();

			TablixBody.TablixColumns = columnEdges.Select(x => new TablixColumn
			{
				Width = x.Width,
				PercentWidth = x.PercentWidth,
				Hide = x.AlwaysHidden
			}). ToList();

			ColumnHierarchy.BuildHierarchy();
			RowHierarchy.BuildHierarchy();
			// A placeholder root with children contributes its members directly at the top level;
			// otherwise the root itself is the single top member.
			var rowList = (RowHierarchy.PlaceHolder && RowHierarchy.HasChildren) ? RowHierarchy.TablixMembers : new List<TablixMember> () { RowHierarchy };
			TablixRowHierarchy = new TablixRowHierarchy(rowList);
			var colList = (ColumnHierarchy.PlaceHolder && ColumnHierarchy.HasChildren) ? ColumnHierarchy.TablixMembers : new List<TablixMember>() { ColumnHierarchy };
			TablixColumnHierarchy = new TablixColumnHierarchy(colList);

			// An empty body still gets one blank row and one zero-width column, and the table is
			// hidden, so the output has at least one row and one column.
			if (TablixBody.TablixRows.Count == 0)
			{
				TablixBody.TablixRows.Add(new TablixRow(DefaultRowHeight, TablixCell.Blank(-1)));
				Visibility.Hidden = true;
			}

			if (TablixBody.TablixColumns.Count == 0)
			{
				TablixBody.TablixColumns.Add(new TablixColumn() { Width = Size.Zero });
				Visibility.Hidden = true;
			}

			// now check for column span problems ...
			var width = (Width ?? Size.Zero) - (Left ?? Size.Zero);

			// Only rows with fewer cells than colLen are touched. Negative spans are resolved,
			// hidden columns are stepped over, and filler cells are added until the row covers
			// every column.
			var colLen = TablixBody.TablixColumns.Count;			
			foreach (var row in TablixBody.TablixRows)
			{
				var lrow = row.TablixCells.Count;
				if (lrow < colLen)
				{
					for (var c = 0; c < colLen; c++)
					{						
						if (c >= lrow) // append blanks ... 
						{
							// The first missing position gets a blank cell spanning the rest,
							// followed by empty cells. With colLen 5 and lrow 3, this adds a blank
							// of span 2 plus one empty cell, giving 5 entries.
							row.TablixCells.Add(TablixCell.Blank(colLen - c++));
							while(c++ < colLen)
								row.TablixCells.Add(new TablixCell((CellContents)null));
							break;
						}
						// adjust col span ...
						var cs = row.TablixCells[c].ColSpan ?? 1;
						// A negative span is counted from the missing cells. With colLen 5, lrow 3
						// and span -1, the cell becomes 5-3+2-1 = 3 wide.
						if (cs < 0)
							row.TablixCells[c].ColSpan = cs = colLen - lrow + 1 + 1 + cs; // -1 -> 1, -2 -> 2, -3 -> 3 ... but that does not get to the first cell ... 
						// While the column under the cell is hidden and the span is still above
						// one, the span shrinks by one. A blank cell is inserted before the
						// spanning cell, moving it one column right.
						while (TablixBody.TablixColumns[c].Hide && cs-- > 1)
						{
							row.TablixCells[c].ColSpan = row.TablixCells[c].ColSpan - 1; // we've already added a cell
							row.TablixCells.Insert(c, TablixCell.Blank());
							c++;
							lrow++;
						}
						// insert paddings ...
						while (cs-- > 1)
						{
							// Each further column covered by the span gets an empty cell directly
							// after the spanning cell, so there is one cell entry per column.
							var emptyCell = new TablixCell((CellContents)null);
							if (c + 1 < row.TablixCells.Count)
								row.TablixCells.Insert(c + 1, emptyCell);
							else
								row.TablixCells.Add(emptyCell);
							// Advancing c and lrow together keeps the index on the last inserted
							// cell and the row length in step with the list.
							c++;
							lrow++;
						}
					}
				}
			}

			// The base implementation is called here, with the width minus Left and the stored
			// page count; the override below only records values.
			base.SetWidth(width, Pages);

			return true;
		}

		/// <summary>
		/// Only stores width and page count; the actual base width handling happens later, inside
		/// Complete.
		/// </summary>
		public override void SetWidth(Size width, int pages = 1)
		{
			Width = width;
			Pages = pages;
		}

		/// <summary>
		/// Creates the root row on first use. Passing null only makes sure the root exists and
		/// returns null.
		/// </summary>
		public virtual TableRow AddRow(TableRow row = null)
		{
			if (RowHierarchy == null)
				RowHierarchy = new TableRow();
			if (row != null)
				RowHierarchy.AddChildren(row);
			return row;
		}

		/// <summary>
		/// The new row attaches itself to the root through its constructor, so nothing more has to
		/// be added.
		/// </summary>
		public virtual TableRow AddRow(params TablixCell[] cells)
		{
			if (RowHierarchy == null)
				RowHierarchy = new TableRow();
			return new TableRow(RowHierarchy, cells);
		}

		public virtual TableRow AddRow(params ReportItem[] items)
		{
			return AddRow(items.Select(x => new TablixCell(x)).ToArray());
		}

		public virtual TableRow AddRow(params Expression[] exprs)
		{
			return AddRow(exprs.Select(x => new TablixCell(x)).ToArray());
		}

		/// <summary>
		/// The root column starts at a PercentWidth of 100. Percentage children are rescaled into
		/// that share by NormalizeSize, while children with an absolute width keep it.
		/// </summary>
		public virtual TableColumn AddColumn(Size width, Expression label = null)
		{
			if (ColumnHierarchy == null)
				ColumnHierarchy = new TableColumn(null, 100);
			return new TableColumn(ColumnHierarchy, width, label);
		}

		public virtual TableColumn AddColumn(double percentWidth = 100, Expression label = null)
		{
			if (ColumnHierarchy == null)
				ColumnHierarchy = new TableColumn(null, 100);
			return new TableColumn(ColumnHierarchy, percentWidth, label);
		}		

		protected override void AddProperties(XmlElement node)
		{
			// Complete returns true on every path, so the base properties are always written once
			// the body has been built.
			if (!Complete())
				return;
			
			base.AddProperties (node);
		}

		internal override bool HasContent { get { return (RowHierarchy != null && (RowHierarchy.HasChildren || IsUsed(RowHierarchy.TablixCells)) || base.HasContent); } }
		/// <summary>
		/// True only when both a row hierarchy and a column hierarchy are in use.
		/// </summary>
		public override bool HasSubContent { get { return (IsUsed(RowHierarchy) && IsUsed(ColumnHierarchy)); } }
	}
}
