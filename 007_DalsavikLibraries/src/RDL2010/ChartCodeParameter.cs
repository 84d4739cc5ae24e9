namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// This type contains a parameter that is submitted to the custom code method call and overrides
    /// the default parameter values.
    /// Corresponds to the RDL/DL ChartCodeParameter Element
    /// </summary>
    public class ChartCodeParameter : NamedValue {

    }
}
