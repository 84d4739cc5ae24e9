/*
 * Holds the parts of an update command: the target table, the columns to set, the input value
 * expressions, and a filter passed to the base class. The arrays are kept as given, not cloned.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBILibrary {
	public class UpdateSpecification : RowsetCommandSpecification {
		public UpdateSpecification(DBI_Table querySchema, DBI_Column[] columns, SqlExpression[] inputValues, SqlExpression filter)
			: base(filter) {
			UpdateSchema = querySchema;
			Columns = columns;
			InputValues = inputValues;
		}
		public readonly DBI_Table UpdateSchema;
		public readonly DBI_Column[] Columns;
		public readonly SqlExpression[] InputValues;
	}
}
