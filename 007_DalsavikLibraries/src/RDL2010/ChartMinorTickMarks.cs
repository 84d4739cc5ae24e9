namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// This type specifies the properties of the minor axis tick marks. 
    /// Corresponds to the RDL/DL ChartMinorTickMarks Element
    /// </summary>
    public class ChartMinorTickMarks : ChartTickMarks {
    }
}
