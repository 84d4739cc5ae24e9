/*
 * Two plot types, with Auto as the zero value, then Line.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum PlotType
    {
        Auto,
        Line
    }
}
