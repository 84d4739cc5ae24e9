/*
 * Four text decorations, with None as the zero value.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum TextDecoration
    {
        None,
        Underline,
        Overline,
        LineThrough
    }
}
