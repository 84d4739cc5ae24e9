/*
 * Internal set of eight gradient directions, with None as the zero value.
 */
namespace Dalsavik.Libraries.RDL
{
    internal enum BackgroundGradientType
    {
        None,
        LeftRight,
        TopBottom,
        Center,
        DiagonalLeft,
        DiagonalRight,
        HorizontalCenter,
        VerticalCenter
    }
}
