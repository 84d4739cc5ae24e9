/*
 * Models one member of a chart hierarchy: an optional group, sort expressions, nested child
 * members, a required label, custom properties and data-element output settings. Child members
 * nest through the same ChartMembers list, forming a tree below each hierarchy. Three constructors
 * set the label and group up front, and AddProperties writes each field as children of the node in
 * a fixed order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDL2010 {

    /// <summary>
    /// Defines a chart member of a chart hierarchy or a chart dynamic series.
    /// </summary>
    public class ChartMember : RdlBase {

        #region Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Group pGroup;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Group Group {
            get { return pGroup; }
            set { pGroup = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        List<SortExpression> pSortExpressions;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public List<SortExpression> SortExpressions {
            get {
                if (pSortExpressions == null) {
                    pSortExpressions = new List<SortExpression>();
                }
                return pSortExpressions;
            }
            set { pSortExpressions = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        List<ChartMember> pChartMembers;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public List<ChartMember> ChartMembers {
            get { if (pChartMembers == null) pChartMembers = new List<ChartMember>(); return pChartMembers; }
            set { pChartMembers = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Expression pLabel;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Expression Label {
            get { return pLabel; }
            set { pLabel = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        List<CustomProperty> pCustomProperties;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public List<CustomProperty> CustomProperties {
            get { if (pCustomProperties == null) pCustomProperties = new List<CustomProperty>(); return pCustomProperties; }
            set { pCustomProperties = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string pDataElementName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string DataElementName {
            get { return pDataElementName; }
            set { pDataElementName = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DataElementOutput? pDataElementOutput;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public DataElementOutput? DataElementOutput {
            get { return pDataElementOutput; }
            set { pDataElementOutput = value; }
        }

        #endregion properties

        protected override void AddProperties(XmlElement node) {
            Helpers.AddProperty(Cardinality.Optional, node, this.pGroup);
            Helpers.AddNestedProperties(Cardinality.Any, node, "SortExpressions", this.pSortExpressions);
            Helpers.AddNestedProperties(Cardinality.Any, node, "ChartMembers", this.pChartMembers);
            // Label is the only member passed as Required, and it goes through the
            // variant-expression helper.
            Helpers.AddVariantExpressionProperty(Cardinality.Required, node, "Label", pLabel);
            Helpers.AddNestedProperties(Cardinality.Any, node, "CustomProperties", pCustomProperties);
            Helpers.AddProperty(Cardinality.Optional, node, "DataElementName", pDataElementName);
            Helpers.AddProperty(Cardinality.Optional, node, "DataElementOutput", pDataElementOutput);
        }

        /// <summary>
        /// Sticky like the other HasContent overrides. SortExpressions counts as soon as its
        /// backing list exists, so a read of its getter, or a constructor that assigns it, is
        /// enough. ChartMembers and CustomProperties go through IsUsed instead.
        /// </summary>
        internal override bool HasContent => hasContent = hasContent
        || pGroup != null
        || pSortExpressions != null
        || IsUsed(pChartMembers)
        || pLabel != null
        || IsUsed(pCustomProperties)
        || pDataElementName != null
        || pDataElementOutput.HasValue
        ;

        /// <summary>
        /// A sort list is created only when at least one sort is passed; otherwise pSortExpressions
        /// stays null. ToList copies the array into a new list.
        /// </summary>
        public ChartMember(Expression label, Group group = null, params SortExpression[] sorts) {
            pLabel = label;
            pGroup = group;
            if (sorts != null && sorts.Length > 0) {
                SortExpressions = sorts.ToList();
            }
        }

        public ChartMember(Expression label, Group group = null, IEnumerable<SortExpression> sorts = null) {
            pLabel = label;
            pGroup = group;
            // Count() and then ToList() each enumerate the sequence, so a lazily evaluated sorts
            // argument runs twice.
            if (sorts != null && sorts.Count() > 0) {
                SortExpressions = sorts.ToList();
            }
        }

        /// <summary>
        /// Builds the group itself by passing the grouping expression to Group.GroupBy, and assigns
        /// the Key label straight to the Expression field. Unlike the other two constructors, this
        /// one always sets SortExpressions, to a one-entry list holding sort as given.
        /// </summary>
        public ChartMember(Key label, Expression group, SortExpression sort = null) {
            pLabel = label;
            var newGroup = new Group();
            newGroup.GroupBy(group);
            pGroup = newGroup;
            SortExpressions = new List<SortExpression>()
                {
                    sort,
                };
        }
    }
}
