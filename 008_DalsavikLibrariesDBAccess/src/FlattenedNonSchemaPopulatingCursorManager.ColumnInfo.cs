using System.Collections.Generic;

using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBAccess {
	public partial class FlattenedNonSchemaPopulatingCursorManager {
		partial class ColumnInfo {
			/// <summary>
			/// Add to the query the column at the end of pathToColumn, as a column of the row containingRow.
			/// </summary>
			public ColumnInfo(FlattenedNonSchemaPopulatingCursorManager owner, RowInfo containingRow, DBI_Path pathToColumn)
				: base(owner, Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("Col") + owner.PathDictionary.Count.ToString(), pathToColumn.ReferencedColumn.EffectiveType, new SqlExpression(pathToColumn)) {
				ContainingRow = containingRow;
				Schema = pathToColumn.ReferencedColumn;
				PathToColumn = pathToColumn;
				ReferencedRows = new Dictionary<DBI_Column, RowInfo>();
				// A row reached through a link may be missing, leaving its columns null.
				Nullable = containingRow.ReferringColumnInfo != null;
				containingRow.ContainedColumnInfos.Add(this);
				owner.PathDictionary.Add(pathToColumn, this);
				if (!owner.ColumnDictionary.TryGetValue(Schema, out List<ColumnInfo> columns))
					owner.ColumnDictionary.Add(Schema, columns = new List<ColumnInfo>());
				columns.Add(this);
			}
		}
	}
}
