/*
 * Three-way setting, True, False or Auto; note that True is the zero value.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum Sensitivity
    {
        True,
        False,
        Auto
    }
}
