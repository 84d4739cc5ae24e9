namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// This type specifies the properties of the major chart gridlines.
    /// Corresponds to the RDL/DL ChartMajorGridLines Element
    /// </summary>
    public class ChartMajorGridLines : ChartGridLines {
    }
}
