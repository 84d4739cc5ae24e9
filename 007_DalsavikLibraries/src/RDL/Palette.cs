/*
 * Seven named colour palettes, with Default as the zero value.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum Palette
    {
        Default,
        EarthTones,
        Excel,
        GrayScale,
        Light,
        Pastel,
        SemiTransparent
    }
}
