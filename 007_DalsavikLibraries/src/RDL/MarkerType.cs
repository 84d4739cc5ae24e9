/*
 * Seven marker shapes, with None as zero and Auto last.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum MarkerType
    {
        None,
        Square,
        Circle,
        Diamond,
        Triangle,
        Cross,
        Auto
    }
}
