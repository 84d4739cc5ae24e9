/*
 * Pairs a column, held as an untyped object, with a flag choosing descending order.
 */
namespace Dalsavik.Libraries.DataFlow
{
    public struct SortSpecification
    {
        public object Column;
        public bool Descending;

        public SortSpecification(object column, bool descending)
        {
            Column = column;
            Descending = descending;
        }
    }
}
