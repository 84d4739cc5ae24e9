/*
 * Defines a base hierarchy that holds a lazily created list of chart members and writes it under a
 * ChartMembers element. Two empty subclasses give a chart's series and category hierarchies their
 * own types.
 */
using System.Collections.Generic;
using System.Xml;


namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// Defines a chart hierarchy object.
    /// </summary>
    public class ChartHierarchy : RdlBase {

        #region Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        List<ChartMember> pChartMembers;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public List<ChartMember> ChartMembers {
            get { if (pChartMembers == null) pChartMembers = new List<ChartMember>(); return pChartMembers; }
            set { pChartMembers = value; }
        }

        #endregion

        protected override void AddProperties(XmlElement node) {
            // Cardinality.Multiple is passed here, whereas the other member lists in these files
            // use Cardinality.Any.
            Helpers.AddNestedProperties(Cardinality.Multiple, node, "ChartMembers", this.pChartMembers);
        }

        internal override bool HasContent => hasContent = hasContent
        || IsUsed(pChartMembers)
        ;
    }

    /// <summary>
    /// Adds nothing to ChartHierarchy; this distinct type is what Chart's series hierarchy property
    /// is declared with.
    /// </summary>
    public class ChartSeriesHierarchy : ChartHierarchy {

    }

    public class ChartCategoryHierarchy : ChartHierarchy {

    }
}
