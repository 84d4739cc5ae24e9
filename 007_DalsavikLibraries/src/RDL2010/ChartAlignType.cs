/*
 * Holds four optional boolean expressions for chart-area alignment and writes each one as a named
 * boolean-expression child of the node.
 */
using System.Xml;

namespace Dalsavik.Libraries.RDL2010 {

    /// <summary>
    /// The class representing the RDL 2008 ChartAlignType element
    /// </summary>
    public class ChartAlignType : RdlBase {

        #region Properties

        /// <summary>
        /// Each flag is a BoolExpr that stays null until assigned; nothing in this class is created
        /// lazily.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        BoolExpr pAxisView;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr AxisView {
            get { return pAxisView; }
            set { pAxisView = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        BoolExpr pCursor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr Cursor {
            get { return pCursor; }
            set { pCursor = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        BoolExpr pPosition;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr Position {
            get { return pPosition; }
            set { pPosition = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        BoolExpr pInnerPlotPosition;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr InnerPlotPosition {
            get { return pInnerPlotPosition; }
            set { pInnerPlotPosition = value; }
        }

        #endregion
        /// <summary>
        /// Unlike Chart and ChartArea, this override does not call base.AddProperties. Only these
        /// four calls contribute, in the order AxisView, Cursor, Position, InnerPlotPosition.
        /// </summary>
        protected override void AddProperties(XmlElement node) {
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "AxisView", pAxisView);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Cursor", pCursor);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Position", pPosition);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "InnerPlotPosition", pInnerPlotPosition);
        }
    }
}
