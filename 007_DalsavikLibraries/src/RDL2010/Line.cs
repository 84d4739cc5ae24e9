/*
 * A line report item that adds nothing to the base report item.
 */
namespace Dalsavik.Libraries.RDL2010 {
	public class Line : ReportItem {
		public Line()
			: base() {
		}
	}
}
