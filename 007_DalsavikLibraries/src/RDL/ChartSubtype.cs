namespace Dalsavik.Libraries.RDL
{
    // Several Subtypes exist in the RDL specification that are not legal according to this Enum. Per Microsoft http://msdn.microsoft.com/en-us/library/reportingservices.reportdesigner.charttypeaxis.aspx
    // supported values are Plain, Stacked, PercentStacked, Smooth, Exploded and both Lines, SmoothLines, HighLowClose, OpenHighLowClose, Candlestick.
    public enum ChartSubtype
    {
        /// <summary>
        /// This subset is the legal list; adding a member here does not make a subtype valid.
        /// </summary>
        Plain,
        Stacked,
        PercentStacked,
        Smooth,
        Exploded,
        Line,
        SmoothLine,
        HighLowClose,
        OpenHighLowClose,
        Candlestick
    }

}
