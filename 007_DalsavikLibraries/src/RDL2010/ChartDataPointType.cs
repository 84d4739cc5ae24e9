/*
 * Nine named value roles that a chart data point can carry.
 */
namespace Dalsavik.Libraries.RDL2010
{
    public enum ChartDataPointType
    {
        X,
        Y,
        Size,
        High,
        Low,
        Start,
        End,
        Mean,
        Median
    }
}
