/*
 * Builds a one-row table whose cells sit side by side. Each added cell gets its own new column
 * carrying the given percent width, appended or inserted at the same position, so columns and
 * cells stay paired by index. The row's cell list is created on the first add, so TablixCells is
 * null until then while Count reports 0.
 */
using System.Collections.Generic;

namespace Dalsavik.Libraries.RDL2010 {
	/// <summary>
	/// A (convenient) Tablix specifically to hold a horizontal list of report items.
	/// </summary>
	public class HorizontalList : Table {
		public HorizontalList(Size? totalWidth)
			: base(totalWidth) {
			RowHierarchy = new TableRow();
			ColumnHierarchy = new TableColumn();
		}
		public HorizontalList(double percentWidth = 100)
			: base(percentWidth) {
			RowHierarchy = new TableRow();
			ColumnHierarchy = new TableColumn();
		}
		public void AddCell(TablixCell c, double percentWidth = 100) {
			ColumnHierarchy.AddChildren(new TableColumn(null, percentWidth));
			if (RowHierarchy.TablixCells == null) {
				RowHierarchy.TablixCells = new List<TablixCell>();
			}
			RowHierarchy.TablixCells.Add(c);
		}
		public void AddReportItem(ReportItem r, double percentWidth = 100) {
			AddCell(new TablixCell(r), percentWidth);
		}
		/// <summary>
		/// The same index goes to both the column list and the cell list, so the inserted cell
		/// stays paired with its new column.
		/// </summary>
		public void InsertCell(int where, TablixCell c, double percentWidth = 100) {
			ColumnHierarchy.InsertChild(where, new TableColumn(null, percentWidth));
			if (RowHierarchy.TablixCells == null) {
				RowHierarchy.TablixCells = new List<TablixCell>();
			}
			RowHierarchy.TablixCells.Insert(where, c);
		}
		public void InsertReportItem(int where, ReportItem r, double percentWidth = 100) {
			InsertCell(where, new TablixCell(r), percentWidth);
		}
		public List<TablixCell> TablixCells {
			get { return RowHierarchy.TablixCells; }
		}
		public int Count {
			get { return (RowHierarchy.TablixCells != null ? RowHierarchy.TablixCells.Count : 0); }
		}
	}
}
