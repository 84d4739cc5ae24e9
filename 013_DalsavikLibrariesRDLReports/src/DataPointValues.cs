/*
 * Extends ChartDataPointValues with an optional color and sets its XML identifier to
 * ChartDataPointValues.
 */
using System.Drawing;

using Dalsavik.Libraries.RDL2010;

namespace Dalsavik.Libraries.RDLReports {
	public class DataPointValues : ChartDataPointValues {
		public Color? color;
		public DataPointValues() {
			XmlIdentifier = "ChartDataPointValues";
		}
	}
}
