/*
 * A NamedValue subclass that adds only a public parameterless constructor.
 */
namespace Dalsavik.Libraries.RDL2010 {
	public class QueryParameter:NamedValue {
		public QueryParameter() { }
	}
}
