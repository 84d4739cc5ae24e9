namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// This type customizes the behavior of smart labels and is contained
    /// within the ChartSmartLabels element.
    /// Corresponds to the RDL/DL ChartSmartLabel Element
    /// </summary>
    public class ChartSmartLabel : RdlBase {
        #region Public Properties

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether to apply smart label
        /// functionality to chart series.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr Disabled {
            get {
                return this.pDisabled;
            }
            set {
                this.pDisabled = value;
            }
        }
        private BoolExpr pDisabled;

        /// <summary>
        /// Gets or sets the AllowOutSidePlotArea enumeration value or expression that evaluates to
        /// one of the values of that enumeration, which specifies whether to allow the smart label
        /// outside the plot area.
        /// None = Smart labels will all stay within the plot area.
        /// All = Smart labels can move anywhere within the chart.
        /// Partial = Smart labels are allowed to move outside of the plot area, but only if
        /// necessary. If there is sufficient space they will remain within the confines of the plot
        /// area.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <AllowOutSidePlotArea> AllowOutSidePlotArea {
            get {
                return this.pAllowOutSidePlotArea;
            }
            set {
                this.pAllowOutSidePlotArea = value;
            }
        }
        private TypedExpr <AllowOutSidePlotArea> pAllowOutSidePlotArea;

        /// <summary>
        /// Gets or sets the color value or expression that evaluates to a color on the first line of the callout.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ColorExpr CalloutBackColor {
            get {
                return this.pCalloutBackColor;
            }
            set {
                this.pCalloutBackColor = value;
            }
        }
        private ColorExpr pCalloutBackColor;

        /// <summary>
        /// Gets or sets the CalloutLineAnchor enumeration value or expression that evaluates to one
        /// of the values of that enumeration, which indicates where the callout line will be
        /// anchored to the data element.
        /// None = No callout line anchor.
        /// Right = Right-center of the label.
        /// TopRight
        /// Top
        /// TopLeft
        /// Left
        /// BottomLeft
        /// Bottom
        /// BottomRight
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <CalloutLineAnchor> CalloutLineAnchor {
            get {
                return this.pCalloutLineAnchor;
            }
            set {
                this.pCalloutLineAnchor = value;
            }
        }
        private TypedExpr <CalloutLineAnchor> pCalloutLineAnchor;

        /// <summary>
        /// Gets or sets the color value or expression that evaluates to a color for the callout.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ColorExpr CalloutLineColor {
            get {
                return this.pCalloutLineColor;
            }
            set {
                this.pCalloutLineColor = value;
            }
        }
        private ColorExpr pCalloutLineColor;

        /// <summary>
        /// Gets or sets the BorderStyle enumeration value or expression that evaluates to one of the
        /// values of that enumeration, which specifies whether the callout line is visible.
        /// None = The callout line is not visible.
        /// Solid = The callout line is visible and solid.
        /// Dashed = The callout line is visible and displayed with dashes.
        /// Dotted - The callout line is visible and displayed with dots.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <BorderStyle> CalloutLineStyle {
            get {
                return this.pCalloutLineStyle;
            }
            set {
                this.pCalloutLineStyle = value;
            }
        }
        private TypedExpr <BorderStyle> pCalloutLineStyle;

        /// <summary>
        /// Gets or sets the width of the callout line, expressed as a Size value or a Size expression.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <Size> CalloutLineWidth {
            get {
                return this.pCalloutLineWidth;
            }
            set {
                this.pCalloutLineWidth = value;
            }
        }
        private TypedExpr <Size> pCalloutLineWidth;

        /// <summary>
        /// Gets or sets the CalloutStyle enumeration value or expression that evaluates to one of the
        /// values of that enumeration, which specifies the callout style used when overlapping
        /// points are grouped.
        /// None = Smart labels will all stay within the plot area.
        /// Box = The merged datapoints will have a box drawn around the point.
        /// Underline = The merged datapoint will have a line under the point.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <CalloutStyle> CalloutStyle {
            get {
                return this.pCalloutStyle;
            }
            set {
                this.pCalloutStyle = value;
            }
        }
        private TypedExpr <CalloutStyle> pCalloutStyle;

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether smart labels for
        /// overlapping data points are always displayed. The text displayed will be a comma separated
        /// list of the overlapping values.
        /// TRUE = Smart labels for overlapping data points are always displayed and merged data
        /// points will include a callout.
        /// FALSE = Smart labels for overlapping data points are not displayed. Data points marked as
        /// overlapped will always have their label removed.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr ShowOverlapped {
            get {
                return this.pShowOverlapped;
            }
            set {
                this.pShowOverlapped = value;
            }
        }
        private BoolExpr pShowOverlapped;

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether to consider the data
        /// point's marker as part of smart label obstacle calculations, for each chart series.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr MarkerOverlapping {
            get {
                return this.pMarkerOverlapping;
            }
            set {
                this.pMarkerOverlapping = value;
            }
        }
        private BoolExpr pMarkerOverlapping;

        /// <summary>
        /// Gets or sets the maximum distance that a smart label can move away from its original
        /// position, expressed as a Size value or a Size expression.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <Size> MaxMovingDistance {
            get {
                return this.pMaxMovingDistance;
            }
            set {
                this.pMaxMovingDistance = value;
            }
        }
        private TypedExpr <Size> pMaxMovingDistance;

        /// <summary>
        /// Gets or sets the settable minimum distance a smart label can move from its original
        /// position. This allows the smart label to move away from the data point, if necessary, when
        /// the smart label engine is trying to find a position.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <Size> MinMovingDistance {
            get {
                return this.pMinMovingDistance;
            }
            set {
                this.pMinMovingDistance = value;
            }
        }
        private TypedExpr <Size> pMinMovingDistance;

        /// <summary>
        /// Gets or sets the directions that the engine does not consider when trying to move smart labels.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ChartNoMoveDirections ChartNoMoveDirection {
            get {
                return this.pChartNoMoveDirection;
            }
            set {
                this.pChartNoMoveDirection = value;
            }
        }
        private ChartNoMoveDirections pChartNoMoveDirection;

        #endregion // Public Properties

        #region Internal Methods

        /// <summary>
        /// Appends the smart label properties to the specified XmlElement parent.
        /// </summary>
        /// <param name="node">node</param>
        protected override void AddProperties(System.Xml.XmlElement node) {
            // Each call appends in this order, which fixes the child order written under the smart
            // label element. Every call is Optional, so a null field adds no element.
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Disabled", this.pDisabled);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "AllowOutSidePlotArea", this.pAllowOutSidePlotArea);
            // Callout colors are written through the colour helper, which keeps them separate from
            // the enum and size expressions around them.
            Helpers.AddColourExpressionProperty(Cardinality.Optional, node, "CalloutBackColor", this.pCalloutBackColor);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "CalloutLineAnchor", this.pCalloutLineAnchor);
            Helpers.AddColourExpressionProperty(Cardinality.Optional, node, "CalloutLineColor", this.pCalloutLineColor);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "CalloutLineStyle", this.pCalloutLineStyle);
            // Line width and moving distances are Size expressions and are written with the size
            // helper.
            Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "CalloutLineWidth", this.pCalloutLineWidth);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "CalloutStyle", this.pCalloutStyle);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "ShowOverlapped", this.pShowOverlapped);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "MarkerOverlapping", this.pMarkerOverlapping);
            Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "MaxMovingDistance", this.pMaxMovingDistance);
            Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "MinMovingDistance", this.pMinMovingDistance);
            // The no-move directions are written as a nested element built from their own object,
            // not as a single value.
            Helpers.AddProperty(Cardinality.Optional, node, this.pChartNoMoveDirection);
        }

        internal override bool HasContent {
            get {
                // The flag is sticky. After any check returns true, later calls return true even
                // if the fields are cleared. Only the fields listed here are tested.
                return this.hasContent =
                        this.hasContent || this.pDisabled != null || this.pAllowOutSidePlotArea != null || this.pCalloutBackColor != null || this.pCalloutLineAnchor != null ||
                        this.pCalloutLineColor != null || this.pCalloutLineWidth != null || this.pCalloutLineStyle != null || this.pCalloutStyle != null || this.pShowOverlapped != null ||
                        this.pMarkerOverlapping != null || this.pMaxMovingDistance != null || this.pMinMovingDistance != null || this.pChartNoMoveDirection != null;
            }
        }

        #endregion
    }
}
