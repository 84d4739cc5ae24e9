namespace Dalsavik.Libraries.RDL
{
    /// <summary>
    /// Kinds of chart that can be drawn.
    /// </summary>
    public enum ChartType
    {
        Column,
        Bar,
        Line,
        Pie,
        Scatter,
        Bubble,
        Area,
        Doughnut,
        Stock // high, low, open, Close min 2
    }
}
