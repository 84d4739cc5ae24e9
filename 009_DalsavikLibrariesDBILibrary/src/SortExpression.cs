using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using System.Text;

namespace Dalsavik.Libraries.DBILibrary {
	/// <summary>
	/// Sort expression encapsulates a sort expression i.e. sort order and columns.
	/// </summary>
	[Invariant]
	public class SortExpression {
		public enum SortOrder { Asc = 0, Desc = 1 }
		/// <summary>
		/// Produces an empty sort with Count 0, whose data expression string is empty.
		/// </summary>
		public SortExpression() {
			ColumnList = new DBI_Path[0];
			Order = new SortOrder[0];
		}
		/// <summary>
		/// Ascending order
		/// </summary>
		public SortExpression(params DBI_Path[] clist) {
			ColumnList = clist;
			// Every column gets Asc; the array passed in is kept, not copied.
			Order = new SortOrder[ColumnList.Length];
			var i = Order.Length;
			while (--i >= 0)
				Order[i] = SortOrder.Asc;
		}
		/// <summary>
		/// Each column may be followed by a SortOrder; columns without one are ascending.
		/// </summary>
		public SortExpression(params object[] plist) {
			// Buffers are sized for the worst case of no SortOrder entries and trimmed to ndx
			// afterwards.
			DBI_Path[] c = new DBI_Path[plist.Length];
			SortOrder[] o = new SortOrder[plist.Length];
			int ndx = 0;
			for (int j = 0; j < plist.Length; ++j) {
				// Every entry not consumed as a SortOrder must be a DBI_Path or the cast throws.
				c[ndx] = (DBI_Path)plist[j];
				// A SortOrder is taken only when it directly follows a column; e.g. (a, Desc, b)
				// gives a DESC, b ASC with ndx 2.
				if (j < plist.Length - 1 && plist[j + 1] is SortOrder)
					o[ndx] = (SortOrder)plist[++j];
				else
					o[ndx] = SortOrder.Asc;
				++ndx;
			}
			ColumnList = new DBI_Path[ndx];
			Order = new SortOrder[ndx];
			global::System.Array.Copy(c, ColumnList, ndx);
			global::System.Array.Copy(o, Order, ndx);
		}

		public string ToDataExpressionString() {
			var sb = new StringBuilder();
			for (int i = 0; i < ColumnList.Length; ++i) {
				// Produces the DataView sort form, e.g. "[A] ASC, [B] DESC", using only the simple
				// column name.
				sb.Append(i > 0 ? ", [" : "[");
				sb.Append(ColumnList[i].SimpleColumn.Name).Append(Order[i] == SortOrder.Asc ? "] ASC" : "] DESC");
			}
			return sb.ToString();
		}

		public int Count { get { return ColumnList.Length; } }

		/// <summary>
		/// Returns the column at the specified position.
		/// </summary>
		public void GetField(int index, out DBI_Path column, out SortOrder order) {
			// index must be in 0..Count-1; both arrays always have the same length.
			column = ColumnList[index];
			order = Order[index];
		}
		private DBI_Path[] ColumnList;
		private SortOrder[] Order;
	}
}
