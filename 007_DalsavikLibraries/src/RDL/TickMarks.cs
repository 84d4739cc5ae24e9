/*
 * Four tick mark placements, with None as the zero value.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum TickMarks
    {
        None,
        Inside,
        Outside,
        Cross
    }
}
