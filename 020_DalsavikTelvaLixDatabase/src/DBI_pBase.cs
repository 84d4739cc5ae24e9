using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Base of the table paths (DBI_p...) of the older generated upgrade data sets, written when a DBI_Path stood both for a
	/// path to a column and for the row it leads to: a table's root path (standing as its Id column) or the path through a
	/// link column. Used where a row is wanted, it converts to the row it leads to.
	/// </summary>
	public abstract class DBI_pBase : DBI_Path {
		readonly DBI_PathToRow Row;
		protected DBI_pBase(DBI_Table t) : base(t.InternalIdColumn) {
			Row = new DBI_PathToRow(t);
		}
		protected DBI_pBase(DBI_Path l, DBI_Column c) : base((DBI_pBase)l, c) {
			Row = PathToReferencedRow;
		}
		public static implicit operator DBI_PathToRow(DBI_pBase p) => p.Row;
	}
}
