/*
 * Relative weights followed by numeric weights w100 to w900; Style drops the leading w when it
 * writes them.
 */
namespace Dalsavik.Libraries.RDL
{
    // w100 - w900, 100 lightest, Normal = 400, Bold = 700.
    public enum FontWeighting
    {
        Lighter,
        Normal,
        Bold,
        Bolder,
        w100,
        w200,
        w300,
        w400,
        w500,
        w600,
        w700,
        w800,
        w900
    }
}
