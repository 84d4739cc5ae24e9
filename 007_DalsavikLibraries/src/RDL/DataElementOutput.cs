/*
 * Four choices for data element output, with Output as the zero value.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum DataElementOutput
    {
        Output,
        NoOutput,
        ContentsOnly,
        Auto
    }
}
