/*
 * Three data element styles, with Auto as the zero value.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum DataElementStyle
    {
        Auto,
        AttributeNormal,
        ElementNormal
    }
}
