/*
 * Two font styles, with Normal as the zero value and default.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum FontStyles
    {
        Normal,
        Italic
    }
}
