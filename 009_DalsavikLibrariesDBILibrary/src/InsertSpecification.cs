/*
 * Holds the parts of an insert command: the target table, the columns to fill, and a select
 * specification that supplies their values. The arrays and objects are stored as given, not
 * copied.
 */
using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.DBILibrary {
	public class InsertSpecification : CommandSpecification {
		public InsertSpecification(DBI_Table querySchema, DBI_Column[] columns, SelectSpecification inputValues) {
			InsertSchema = querySchema;
			Columns = columns;
			InputValues = inputValues;
		}
		public readonly DBI_Table InsertSchema;
		public readonly DBI_Column[] Columns;
		public readonly SelectSpecification InputValues;
	}
}
