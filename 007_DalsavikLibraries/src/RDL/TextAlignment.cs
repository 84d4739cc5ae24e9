/*
 * Horizontal text alignment; Style holds it as a nullable value.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum TextAlignment
    {
        Left,
        Center,
        Right,
        General
    }
}
