/*
 * Contract for containers that take report items, either at a given top Size or not, and that
 * track a vertical cursor and a bottom.
 */
using Size = Dalsavik.Libraries.RDL2010.Size;

namespace Dalsavik.Libraries.RDL
{
    public interface IReportItems
    {
        void AddReportItem(ReportItem item);
        void AddReportItem(ReportItem item, Size top);
        Size VerticalCursor {
            get;
            set;
        }
        Size Bottom {
            get;
        }
        void AdvanceLine();
    }
}
