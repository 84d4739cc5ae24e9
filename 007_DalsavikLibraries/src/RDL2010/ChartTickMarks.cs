namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// This type specifies the properties of the axis tick marks. 
    /// Corresponds to the RDL/DL ChartTickMarks Element
    /// </summary>
    public class ChartTickMarks : RdlBase, IRdlStyle {
        #region Public Properties

        /// <summary>
        /// Gets or sets the chart visibility enumeration value or expression that evaluates to one of the
        /// values of that enumeration, which specifies whether to display the tick marks.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <ChartEnabled> Enabled {
            get {
                return this.pEnabled;
            }
            set {
                this.pEnabled = value;
            }
        }
        private TypedExpr <ChartEnabled> pEnabled;

        /// <summary>
        /// Gets or sets the enumeration value that specifies the type of the tick mark.
        /// Inside = The tick mark is inside the chart.
        /// Outside = The tick mark is outside the chart.
        /// Cross = The tick mark both crosses the chart and extends beyond the chart.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <TickMarkType> Type {
            get {
                return this.pType;
            }
            set {
                this.pType = value;
            }
        }
        private TypedExpr <TickMarkType> pType;

        /// <summary>
        /// Gets or sets the style of this element. This includes information about the line color and
        /// width.
        /// [Corresponds to the RDL/DL Style element]
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Style Style {
            get {
                // The first read creates an empty Style, which then counts as content even if no
                // style value is ever set.
                if (this.pStyle == null) this.pStyle = new Style();
                return this.pStyle;
            }
            set {
                this.pStyle = value;
            }
        }
        private Style pStyle;

        /// <summary>
        /// Gets or sets the length of the tick mark as a float expression, in points.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Expression Length {
            get {
                return this.pLength;
            }
            set {
                this.pLength = value;
            }
        }
        private Expression pLength;

        /// <summary>
        /// Gets or sets the float expression that specifies the spacing between tick marks
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Expression Interval {
            get {
                return this.pInterval;
            }
            set {
                this.pInterval = value;
            }
        }
        private Expression pInterval;

        /// <summary>
        /// Gets or sets the ChartIntervals enumeration value or expression that evaluates to one of the
        /// values of that enumeration, which specifies the scale with which to calculate the interval. 
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <ChartIntervals> IntervalType {
            get {
                return this.pIntervalType;
            }
            set {
                this.pIntervalType = value;
            }
        }
        private TypedExpr <ChartIntervals> pIntervalType;

        /// <summary>
        /// Gets or sets the offset amount for the first element excluding the label element,
        /// independently from the interval.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Expression IntervalOffset {
            get {
                return this.pIntervalOffset;
            }
            set {
                this.pIntervalOffset = value;
            }
        }
        private Expression pIntervalOffset;

        /// <summary>
        /// Gets or sets the ChartIntervals enumeration value or expression that evaluates to one of the
        /// values of that enumeration, which specifies the scale with which to calculate the interval offset.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <ChartIntervals> IntervalOffsetType {
            get {
                return this.pIntervalOffsetType;
            }
            set {
                this.pIntervalOffsetType = value;
            }
        }
        private TypedExpr <ChartIntervals> pIntervalOffsetType;

        #endregion // Public Properties

        #region Internal Methods

        /// <summary>
        /// Appends the tick mark properties to the specified XmlElement parent.
        /// </summary>
        /// <param name="node">node</param>
        protected override void AddProperties(System.Xml.XmlElement node) {
            // Enabled, Type and Style are written first, then Length and the interval settings.
            // The Major and Minor tick-mark subclasses share this order.
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Enabled", this.pEnabled);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Type", this.pType);
            Helpers.AddProperty(Cardinality.Optional, node, this.pStyle);
            // Length and the interval values are written as float expressions. Each null value is
            // skipped.
            Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "Length", this.pLength);
            Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "Interval", this.pInterval);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "IntervalType", this.pIntervalType);
            Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "IntervalOffset", this.pIntervalOffset);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "IntervalOffsetType", this.pIntervalOffsetType);
        }

        internal override bool HasContent {
            get {
                // The stored flag keeps the tick marks counted as used once any property has been
                // set, even after it is later cleared.
                return this.hasContent =
                    this.hasContent || this.pEnabled != null || this.pStyle != null || this.pInterval != null || this.pIntervalType != null || this.pIntervalOffsetType != null || this.pIntervalOffset != null || this.pLength != null || this.pType != null;
            }
        }

        #endregion
    }
}
