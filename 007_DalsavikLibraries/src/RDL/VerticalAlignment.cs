/*
 * Vertical alignment values; Style keeps one in a nullable field.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum VerticalAlignment
    {
        Top,
        Middle,
        Bottom
    }
}
