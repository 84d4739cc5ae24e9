/*
 * Models a chart border skin, made of an optional skin-type enum expression and a lazily created
 * Style, both written as optional children of the node.
 */
using System.Xml;

namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// Defines a chart border skin object for the chart.
    /// </summary>
    public class ChartBorderSkin : RdlBase, IRdlStyle {

        #region Properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        TypedExpr<ChartBorderSkinType> pChartBorderSkinType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr<ChartBorderSkinType> ChartBorderSkinType {
            get { return pChartBorderSkinType; }
            set { pChartBorderSkinType = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Style pStyle;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Style Style {
            get {
                if (pStyle == null) {
                    pStyle = new Style();
                }
                return pStyle;
            }
            set { pStyle = value; }
        }

        #endregion

        /// <summary>
        /// Does not call base.AddProperties. Only the skin type and then the style field are
        /// written.
        /// </summary>
        protected override void AddProperties(XmlElement node) {
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "ChartBorderSkinType", pChartBorderSkinType);
            Helpers.AddProperty(Cardinality.Optional, node, this.pStyle);
        }

        /// <summary>
        /// The style counts through IsUsed, whereas ChartArea and ChartTitle count any non-null
        /// pStyle. The skin type counts once it is assigned.
        /// </summary>
        internal override bool HasContent => hasContent = hasContent
        || pChartBorderSkinType != null
        || IsUsed(pStyle)
        ;
    }
}
