/*
 * Placement values, with Auto as zero: plain sides and Center, then side-plus-position pairs, then
 * the relative Near, Far, Before and After.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum Position
    {
        Auto,		// Position unspecified - up to RS
        Top,
        Right,
        Bottom,
        Left,
        Center,
        TopLeft,
        TopCenter,
        TopRight,
        LeftTop,
        LeftCenter,
        LeftBottom,
        RightTop,
        RightCenter,
        RightBottom,
        BottomRight,
        BottomCenter,
        BottomLeft,

        Near,
        Far,
        Before,
        After
    }
}
