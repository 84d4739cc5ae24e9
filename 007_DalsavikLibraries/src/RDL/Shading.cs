/*
 * Three shading levels, with None as the zero value.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum Shading
    {
        None,
        Simple,
        Real
    }
}
