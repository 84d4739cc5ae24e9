/*
 * Models one chart area: its visibility, its category and value axis lists, 3-D settings, style,
 * and alignment and positioning options. The axis lists and Style are created on first read; the
 * other members stay null until assigned. AddProperties writes the inherited named-element content
 * first and then each member from its backing field. HasContent caches whether anything was set.
 * The convenience methods append axes to the lazy lists, and the params overloads forward to the
 * IEnumerable ones.
 */
using System.Collections.Generic;
using System.Xml;

namespace Dalsavik.Libraries.RDL2010 {

    /// <summary>
    /// The class representing the RDL 2008 ChartArea element
    /// </summary>
    public class ChartArea : NamedElement, IRdlStyle {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        BoolExpr pHidden;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr Hidden {
            get { return pHidden; }
            set { pHidden = value; }
        }

        /// <summary>
        /// Category and value axes share the ChartAxis type. The list an axis sits in decides
        /// whether it is written under ChartCategoryAxes or ChartValueAxes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        List<ChartAxis> pChartCategoryAxes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public List<ChartAxis> ChartCategoryAxes {
            get {
                if (pChartCategoryAxes == null) pChartCategoryAxes = new List<ChartAxis>();
                return pChartCategoryAxes;
            }
            set { pChartCategoryAxes = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        List<ChartAxis> pChartValueAxes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public List<ChartAxis> ChartValueAxes {
            get {
                if (pChartValueAxes == null) pChartValueAxes = new List<ChartAxis>();
                return pChartValueAxes;
            }
            set { pChartValueAxes = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ChartThreeDProperties pChartThreeDProperties;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ChartThreeDProperties ChartThreeDProperties {
            get { return pChartThreeDProperties; }
            set { pChartThreeDProperties = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Style pStyle;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Style Style {
            // Reading Style creates an empty Style. Because HasContent tests pStyle for null, a
            // bare read of this property is enough to make the area report content.
            get {
                if (pStyle == null) pStyle = new Style();
                return pStyle;
            }
            set { pStyle = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        TypedExpr<AlignOrientation> pAlignOrientation;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr<AlignOrientation> AlignOrientation {
            get { return pAlignOrientation; }
            set { pAlignOrientation = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ChartAlignType pChartAlignType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ChartAlignType ChartAlignType {
            get { return pChartAlignType; }
            set { pChartAlignType = value; }
        }

        /// <summary>
        /// This member is a plain string, not an expression. It is written under the name
        /// AlignWithChartArea through the named overload of Helpers.AddProperty.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string pAlignWithChartArea;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string AlignWithChartArea {
            get { return pAlignWithChartArea; }
            set { pAlignWithChartArea = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ChartElementPostion pChartElementPosition;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ChartElementPostion ChartElementPosition {
            get { return pChartElementPosition; }
            set { pChartElementPosition = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ChartInnerPlotPosition pChartInnerPlotPosition;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ChartInnerPlotPosition ChartInnerPlotPosition {
            get { return pChartInnerPlotPosition; }
            set { pChartInnerPlotPosition = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        BoolExpr pEqualSizedAxesFont;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr EqualSizedAxesFont {
            get { return pEqualSizedAxesFont; }
            set { pEqualSizedAxesFont = value; }
        }

        /// <summary>
        /// base.AddProperties runs first, so the inherited content comes before the area's own
        /// children, and the remaining calls set the child element order. Fields are passed instead
        /// of properties so serializing never triggers the lazy getters.
        /// </summary>
        protected override void AddProperties(XmlElement node) {
            base.AddProperties(node);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Hidden", pHidden);
            Helpers.AddNestedProperties(Cardinality.Any, node, "ChartCategoryAxes", pChartCategoryAxes);
            Helpers.AddNestedProperties(Cardinality.Any, node, "ChartValueAxes", pChartValueAxes);
            Helpers.AddProperty(Cardinality.Optional, node, this.pChartThreeDProperties);
            Helpers.AddProperty(Cardinality.Optional, node, this.pStyle);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "AlignOrientation", pAlignOrientation);
            // Object-valued members such as the align type and the two positions are passed
            // without an element name, unlike the string and expression members.
            Helpers.AddProperty(Cardinality.Optional, node, pChartAlignType);
            Helpers.AddProperty(Cardinality.Optional, node, "AlignWithChartArea", pAlignWithChartArea);
            Helpers.AddProperty(Cardinality.Optional, node, pChartElementPosition);
            Helpers.AddProperty(Cardinality.Optional, node, pChartInnerPlotPosition);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "EqualSizedAxesFont", pEqualSizedAxesFont);
        }

        /// <summary>
        /// Once hasContent is true it stays true and the remaining terms are skipped. The axis
        /// lists are judged by IsUsed; every other member counts as soon as it is non-null.
        /// </summary>
        internal override bool HasContent => hasContent = hasContent
        || (pHidden != null)
        || IsUsed(pChartCategoryAxes)
        || IsUsed(pChartValueAxes)
        || pChartThreeDProperties != null
        || pChartThreeDProperties != null
        || pStyle != null
        || pChartThreeDProperties != null
        || pAlignOrientation != null
        || pChartAlignType != null
        || pAlignWithChartArea != null
        || pChartElementPosition != null
        || pChartInnerPlotPosition != null
        || pEqualSizedAxesFont != null
        ;

        #region Convenience methods

        /// <summary>
        /// Adds a series of category axes to the the category axis collection of the chart area RDL
        /// </summary>
        /// <param name="axes"></param>
        public void AddCategoryAxes(params ChartAxis[] axes) {
            // The cast is required. Without it, the array argument would bind to this params
            // overload itself, because an identity conversion beats the conversion to IEnumerable,
            // and the call would recurse until the stack overflowed.
            this.AddCategoryAxes((IEnumerable<ChartAxis>)axes);
        }

        /// <summary>
        /// Adds a series of category axes to the the category axis collection of the chart area RDL
        /// </summary>
        /// <param name="axes"></param>
        public void AddCategoryAxes(IEnumerable<ChartAxis> axes) {
            // AddRange appends the axes in sequence order after any already present. A null
            // sequence makes List.AddRange throw ArgumentNullException.
            this.ChartCategoryAxes.AddRange(axes);
        }

        /// <summary>
        /// Adds a category axis to the category axes collection of the chart area RDL
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        public ChartAxis AddCategoryAxis(ChartAxis axis) {
            // Returns the instance it was given, so an axis can be created, added and configured
            // in one expression.
            this.ChartCategoryAxes.Add(axis);
            return axis;
        }

        /// <summary>
        /// Adds a series of value axes to the value axes collection of the chart area RDL
        /// </summary>
        /// <param name="axes"></param>
        public void AddValueAxes(params ChartAxis[] axes) {
            // This uses the same cast as AddCategoryAxes, for the same reason: it routes the call
            // to the IEnumerable overload rather than back to this one.
            this.AddValueAxes((IEnumerable<ChartAxis>)axes);
        }

        /// <summary>
        /// Adds a series of value axes to the value axes collection of the chart area RDL
        /// </summary>
        /// <param name="axes"></param>
        public void AddValueAxes(IEnumerable<ChartAxis> axes) {
            // Appends to the lazily created value-axis list, after any axes already present.
            this.ChartValueAxes.AddRange(axes);
        }

        /// <summary>
        /// Adds a value axis to the value axis collection of the chart area RDL
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        public ChartAxis AddValueAxis(ChartAxis axis) {
            this.ChartValueAxes.Add(axis);
            return axis;
        }

        #endregion
    }
}
