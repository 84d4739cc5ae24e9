namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// This type specifies the properties of the chart axis grid lines. These are the lines that are
    /// displayed perpendicular to the axis.
    /// Corresponds to the RDL/DL ChartGridLines Element
    /// </summary>
    public class ChartGridLines : RdlBase, IRdlStyle {
        #region Public Properties

        /// <summary>
        /// Gets or sets the ChartEnabled enumeration value or expression that evaluates to one of the
        /// values of that enumeration, which specifies whether to display the grid lines .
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
        /// Gets or sets the Style element of the grid lines. This includes information about the line
        /// color and width.
        /// [Corresponds to the RDL/DL Style element]
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Style Style {
            get {
                // The first read creates an empty Style. Because HasContent checks only for null,
                // merely reading Style makes the grid lines emit an element.
                if (this.pStyle == null) this.pStyle = new Style();
                return this.pStyle;
            }
            set {
                this.pStyle = value;
            }
        }
        private Style pStyle;

        /// <summary>
        /// Gets or sets the float expression that specifies the spacing between grid lines.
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
        /// Gets or sets the IntervalType enumeration value or expression that evaluates to one of the
        /// values of that enumeration, which specifies the scale with which to calculate the interval 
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
        /// Gets or sets the IntervalType enumeration value or expression that evaluates to one of the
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
        /// Appends the grid line properties to the specified XmlElement parent.
        /// </summary>
        /// <param name="node">node</param>
        protected override void AddProperties(System.Xml.XmlElement node) {
            // This order fixes the child element sequence under the grid-lines element. The Major
            // and Minor subclasses inherit it unchanged.
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Enabled", this.pEnabled);
            Helpers.AddProperty(Cardinality.Optional, node, this.pStyle);
            // Interval and IntervalOffset are written as float expressions. Each is paired with
            // its own IntervalType or IntervalOffsetType, written just after it.
            Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "Interval", this.pInterval);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "IntervalType", this.pIntervalType);
            Helpers.AddFloatExpressionProperty(Cardinality.Optional, node, "IntervalOffset", this.pIntervalOffset);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "IntervalOffsetType", this.pIntervalOffsetType);
        }

        internal override bool HasContent {
            get {
                // The flag is sticky. Any set property makes it true, and it stays true after the
                // properties are cleared.
                return this.hasContent =
                    this.hasContent || this.pEnabled != null || this.pStyle != null || this.pInterval != null || this.pIntervalType != null || this.pIntervalOffsetType != null || this.pIntervalOffset != null;
            }
        }

        #endregion
    }
}
