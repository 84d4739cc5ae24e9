namespace Dalsavik.Libraries.RDL2010
{
	/// <summary>
	/// A visual element, containing formatted data values arranged in a grid of rows and columns. A TablixRow generated for every element of a RowSource, a column generated for a ColumnGrouping
	/// </summary>
	public class VerticalList : Table
	{		
		public VerticalList(Size? totalWidth) : base(totalWidth)
		{
			// The column root is created here, so AddCell works without any AddColumn call.
			ColumnHierarchy = new TableColumn(null, 100);
		}
		public VerticalList(double percentWidth = 100 ) : base(percentWidth)
		{
			ColumnHierarchy = new TableColumn(null, 100);
		}

		public void AddCell(TablixCell c)
		{
			if (RowHierarchy == null)
				RowHierarchy = new TableRow();
			// every cell goes on a new row ...
			new TableRow(RowHierarchy, c);
		}

		public void AddReportItem(ReportItem r)
		{
			AddCell(new TablixCell(r));
		}

		public void InsertCell(int index, TablixCell c)
		{
			if (RowHierarchy == null)
				RowHierarchy = new TableRow();
			// every cell goes on a new row ...
			var newrow = new TableRow(null, c);
			// The index counts row positions among the root's children.
			RowHierarchy.InsertChild(index, newrow);
		}

		public void InsertReportItem(int index, ReportItem r)
		{
			InsertCell(index, new TablixCell(r));
		}
	}
}
