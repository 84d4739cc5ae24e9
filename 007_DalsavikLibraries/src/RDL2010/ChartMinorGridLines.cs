namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// This type specifies the properties of the minor chart gridlines.
    /// Corresponds to the RDL/DL ChartMinorGridLines Element
    /// </summary>
    public class ChartMinorGridLines : ChartGridLines {
    }
}
