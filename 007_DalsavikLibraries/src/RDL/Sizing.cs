/*
 * Four sizing modes, with AutoSize as the zero value and default.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum Sizing
    {
        AutoSize,
        Fit,
        FitProportional,
        Clip
    }
}
