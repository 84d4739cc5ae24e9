namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// This type specifies the properties of the major axis tick marks.
    /// Corresponds to the RDL/DL ChartMajorTickMarks Element
    /// </summary>
    public class ChartMajorTickMarks : ChartTickMarks {
    }
}
