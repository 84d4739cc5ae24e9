/*
 * Describes one grouping level whose values are all fixed by the constructor: the SQL key
 * expression it groups by, its sort order, and layout flags for document map entries, headers,
 * footers, page breaks and columnar layout. OverallGrouping builds the top level, which has no
 * key.
 */
using Dalsavik.Libraries.DBILibrary;

namespace Dalsavik.Libraries.Presentation
{
    public class SortingGrouping
    {
        #region OverallGrouping
        /// <summary>
        /// The overall level has a null key and is Unordered, and page breaks and columnar layout
        /// are always off, so only the document map entry, header and footer can be chosen.
        /// </summary>
        public static SortingGrouping OverallGrouping(bool documentMapEntry = false,
            bool header = false,
            bool footer = false) {
            return new SortingGrouping(null, Orderings.Unordered, documentMapEntry, false, header, false, false, footer, false);
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Every flag defaults to false, so callers name just the options they need.
        /// </summary>
        public SortingGrouping(SqlExpression keyExpression,
            Orderings ordering,
            bool documentMapEntry = false,
            bool pageBreakBetweenElements = false,
            bool header = false,
            bool pageBreakAfterHeader = false,
            bool pageBreakBeforeFooter = false,
            bool footer = false,
            bool columnarLayout = false) {
            KeyExpression = keyExpression;
            Ordering = ordering;
            DocumentMapEntry = documentMapEntry;
            PageBreakBetweenElements = pageBreakBetweenElements;
            Header = header;
            PageBreakAfterHeader = pageBreakAfterHeader;
            PageBreakBeforeFooter = pageBreakBeforeFooter;
            Footer = footer;
            ColumnarLayout = columnarLayout;
        }
        #endregion
        #region Data Members
        public readonly SqlExpression KeyExpression;
        public readonly Orderings Ordering;
        public readonly bool DocumentMapEntry;
        public readonly bool PageBreakBetweenElements;
        public readonly bool Header;
        public readonly bool PageBreakAfterHeader;
        public readonly bool PageBreakBeforeFooter;
        public readonly bool Footer;
        public readonly bool ColumnarLayout;
        #endregion
        #region Inner Classes
        public enum Orderings {
            Unordered,
            Ascending,
            Descending,
        }
        #endregion
    }
}
