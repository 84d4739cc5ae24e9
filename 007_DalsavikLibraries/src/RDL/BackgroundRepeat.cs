/*
 * Names the four ways a background image may repeat.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum BackgroundRepeat
    {
        Repeat,
        NoRepeat,
        RepeatX,
        RepeatY
    }
}
