/*
 * Models a chart title made of a required caption plus optional visibility, style, docking and
 * position settings, a tooltip, an action and a text orientation. These are written as children of
 * the node after the inherited named-element content. Style and ActionInfo are created on first
 * read, and every other member stays null until assigned. ChartNoDataMessage reuses the whole
 * title model and adds only its own constructor, so a no-data message has the same settings and
 * serialization as a title.
 */
using System.Xml;


namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// Defines a new chart title object for the chart
    /// </summary>
    public class ChartTitle : NamedElement, IRdlStyle {

        #region Properties

        /// <summary>
        /// The constructor stores a StringExpr in this TypedExpr&lt;string&gt; field, so a
        /// StringExpr can be assigned here.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        TypedExpr<string> pCaption;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr<string> Caption {
            get { return pCaption; }
            set { pCaption = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        BoolExpr pHidden;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr Hidden {
            get { return pHidden; }
            set { pHidden = value; }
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

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        TypedExpr<Position> pPosition;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr<Position> Position {
            get { return pPosition; }
            set { pPosition = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string pDockToChartArea;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public string DockToChartArea {
            get { return pDockToChartArea; }
            set { pDockToChartArea = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        BoolExpr pDoctOutsideChartArea;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr DoctOutsideChartArea {
            get { return pDoctOutsideChartArea; }
            set { pDoctOutsideChartArea = value; }
        }

        /// <summary>
        /// Declared as a general Expression, but AddProperties writes it through the
        /// integer-expression helper.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Expression pDockOffset;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Expression DockOffset {
            get { return pDockOffset; }
            set { pDockOffset = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ChartElementPostion pChartElementPosition;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ChartElementPostion ChartElementPosition {
            get { return pChartElementPosition; }
            set { pChartElementPosition = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        TypedExpr<string> pToolTip;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr<string> ToolTip {
            get { return pToolTip; }
            set { pToolTip = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ActionInfo pActionInfo;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ActionInfo ActionInfo {
            // The first read creates an empty ActionInfo. HasContent reads this property rather
            // than the field, so once that term is evaluated the backing field is no longer null.
            get {
                if (pActionInfo == null) pActionInfo = new ActionInfo();
                return pActionInfo;
            }
            set { pActionInfo = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        TypedExpr<TextOrientation> pTextOrientation;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr<TextOrientation> TextOrientation {
            get { return pTextOrientation; }
            set { pTextOrientation = value; }
        }

        #endregion

        /// <summary>
        /// The title is optional, so new ChartTitle() leaves Caption null; Chart.AddTitle() with no
        /// argument relies on this default.
        /// </summary>
        public ChartTitle(StringExpr title = null) {
            pCaption = title;
        }

        /// <summary>
        /// Inherited content is written first. Each remaining call adds an optional child, except
        /// Caption, which is Required. ChartElementPosition is passed through its property, but
        /// that property has no lazy creation, so it yields the same value as the field.
        /// </summary>
        protected override void AddProperties(XmlElement node) {
            base.AddProperties(node);
            Helpers.AddStringExpressionProperty(Cardinality.Required, node, "Caption", pCaption);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Hidden", pHidden);
            Helpers.AddProperty(Cardinality.Optional, node, this.pStyle);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Position", pPosition);
            Helpers.AddProperty(Cardinality.Optional, node, "DockToChartArea", pDockToChartArea);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "DoctOutsideChartArea", pDoctOutsideChartArea);
            Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "DockOffset", pDockOffset);
            Helpers.AddProperty(Cardinality.Optional, node, this.ChartElementPosition);
            Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "ToolTip", pToolTip);
            Helpers.AddProperty(Cardinality.Optional, node, pActionInfo);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "TextOrientation", pTextOrientation);
        }

        /// <summary>
        /// A sticky cache, as in the other classes. The ActionInfo term reads the lazy property, so
        /// reaching it creates an ActionInfo, which AddProperties then passes to its helper. The
        /// other members count as soon as they are non-null, including a Style created by a bare
        /// read of its getter.
        /// </summary>
        internal override bool HasContent => hasContent = hasContent
        || pCaption != null
        || pHidden != null
        || pStyle != null
        || pPosition != null
        || pDockToChartArea != null
        || pDoctOutsideChartArea != null
        || pDockOffset != null
        || pChartElementPosition != null
        || pToolTip != null
        || IsUsed(ActionInfo)
        || pTextOrientation != null
        ;
    }


    /// <summary>
    /// Defines a chart title object for the chart.
    /// </summary>
    public class ChartNoDataMessage : ChartTitle {

        /// <summary>
        /// Passes the optional caption straight to ChartTitle, which stores it in Caption. Nothing
        /// else is added.
        /// </summary>
        public ChartNoDataMessage(StringExpr title = null)
            : base(title) { }
    }
}
