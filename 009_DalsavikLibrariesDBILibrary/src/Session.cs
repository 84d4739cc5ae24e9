/*
 * Turns schema columns into path expressions, and declares the row-change callback, its change
 * kinds, and the error raised when a database cannot lock exclusively.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.XAF.Database.Service;

namespace Dalsavik.Libraries.DBILibrary {
	public static class Session {
		/// <summary>
		/// A null input returns null and an empty array returns an empty array; otherwise each
		/// column becomes a path expression at the same index.
		/// </summary>
		public static SqlExpression[] ColumnsToExpressions(DBI_Column[] columns) {
			if (columns == null) {
				return null;
			}
			SqlExpression[] te = new SqlExpression[columns.Length];
			int i = columns.Length;
			while (--i >= 0) {
				te[i] = new SqlExpression(new DBI_Path(columns[i]));
			}
			return te;
		}

		public delegate void RowChangedHandler(DBI_Table tSchema, object ID, RowChangeTypes chgType);
		public enum RowChangeTypes {
			Added = 0,
			Deleted = 1 << 0,
			Changed = 1 << 1,
			AddedOrChanged = 3
		}
	}

	public class DatabaseLockExclusiveUnSupported : GeneralException {
		public DatabaseLockExclusiveUnSupported() : base(KB.K("Database does not support ability to lock exclusively.")) {
		}
	}
}
