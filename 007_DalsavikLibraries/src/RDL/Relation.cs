/*
 * Comparison kinds: equality, Like, ordering, top or bottom by count or percent, membership and
 * range.
 */
namespace Dalsavik.Libraries.RDL
{
    public enum Relation
    {
        Equal,
        Like,
        NotEqual,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual,
        TopN,
        BottomN,
        TopPercent,
        BottomPercent,
        In,
        Between
    }
}
