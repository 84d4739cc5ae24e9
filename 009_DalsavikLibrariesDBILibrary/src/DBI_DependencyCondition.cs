/*
 * Wraps one DBI_PathToRow in a read-only field, set once by the constructor without any checks.
 */
using Dalsavik.Libraries.Xml;

namespace Dalsavik.Libraries.DBILibrary
{
	public class DBI_DependencyCondition  {
		public readonly DBI_PathToRow PathToAffectedRow;
		public DBI_DependencyCondition (DBI_PathToRow pathToAffectedRow)	{
			PathToAffectedRow = pathToAffectedRow;
		}
	}
}
