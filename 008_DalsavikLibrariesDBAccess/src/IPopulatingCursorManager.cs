using System.Collections.Generic;

using Dalsavik.Libraries.DataFlow;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBAccess {
	/// <summary>
	/// A positioner over the rows of a root table that fetches them (and the values that depend on them) from the database as needed.
	/// </summary>
	public interface IPopulatingCursorManager : Positioner {
		event DataChanged VariableChanged;
		event PopulatingCursorManager.GoingOutOfDateHandler GoingOutOfDate;
		event PopulatingCursorManager.GoingOutOfDateHandler ExceptionDuringRefresh;
		Source GetExpressionSource(SqlExpression expr);
		Source GetPathSource(DBI_Path path);
		Source GetVariableSource(DBI_Variable v);
		List<DBI_PathToRow> PathsToRow(object rowId, DBI_Table tableSchema);
		void SetRootFilters(SqlExpression serverSideFilter);
		void SetAllKeepUpdated(bool keepUpdated);
		void DiscardAllContents();
		void SetAllOutOfDate();
	}
}
