/*
 * Pie chart in percent-stacked form with data point labels shown, titled by the given key.
 */
using Dalsavik.Libraries.RDL2010;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDLReports {
	public class ProportionChart : StandardChart {
		public ProportionChart(Key chartTitle) : base(chartTitle, ChartType.Pie, ChartSubtype.PercentStacked) {
			showDataPointLabels = true;
		}
	}
}
