using System.Collections;
using System.Data;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.TelvaLix.Database {
	internal static class DBI_TableExtensions {
		/// <summary>
		/// Compare the key (Id) of the row with that of the row at the given position in its table.
		/// </summary>
		internal static int CompareKey(this DBI_Table table, DataRow row, int index) {
			return Comparer.Default.Compare(table.InternalIdColumn[row], table.InternalIdColumn[row.Table.Rows[index]]);
		}
	}
}
