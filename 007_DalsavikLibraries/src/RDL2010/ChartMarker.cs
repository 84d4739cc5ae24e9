namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// This type specifies the type of marker to use to represent each data point. Markers have their
    /// own parameters. This type specifies the marker name, colors, and marker styles. The viewing
    /// application might have its own standard marker sizes.
    /// Corresponds to the RDL/DL ChartMarker Element
    /// </summary>
    public class ChartMarker : RdlBase, IRdlStyle {
        #region Public Properties

        /// <summary>
        /// Gets or sets the ChartMarkerType enumeration value that specifies the type of marker this
        /// point represents.
        /// None = No marker is used.
        /// Square = Square marker.
        /// Circle = Circle marker.
        /// Diamond = Diamond marker.
        /// Triangle = Triangle marker.
        /// Cross = Two lines crossing at right angles, with 45 angles to the horizon.
        /// Star4 = Star with 4 points.
        /// Star5 = Star with 5 points.
        /// Star6 = Star with 6 points.
        /// Star10 = Star with 10 points
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <ChartMarkerType> Type {
            get {
                return this.pType;
            }
            set {
                this.pType = value;
            }
        }
        private TypedExpr <ChartMarkerType> pType;

        /// <summary>
        /// Gets or sets an expression the evaluates to a Size. This specifies the size of the marker
        /// for each sample data point.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public SizeExpr Size {
            get {
                return this.pSize;
            }
            set {
                this.pSize = value;
            }
        }
        private SizeExpr pSize;

        /// <summary>
        /// Gets or sets the style that is applied to the marker. Marker color and border color are
        /// specified by the Color and BorderColor sub-elements of Style.
        /// [Corresponds to the RDL/DL Style element]
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Style Style {
            get {
                // The first read creates an empty Style, which then counts as content in
                // HasContent because only null is tested.
                if (this.pStyle == null) this.pStyle = new Style();
                return this.pStyle;
            }
            set {
                this.pStyle = value;
            }
        }
        private Style pStyle;

        #endregion // Public Properties

        #region Internal Methods

        /// <summary>
        /// Appends the chart marker properties to the specified XmlElement parent.
        /// </summary>
        /// <param name="node">node</param>
        protected override void AddProperties(System.Xml.XmlElement node) {
            // Type, Size and Style are appended in this order, and each is skipped when null.
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Type", this.pType);
            Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "Size", this.pSize);
            Helpers.AddProperty(Cardinality.Optional, node, this.pStyle);
        }

        internal override bool HasContent {
            get {
                // The sticky hasContent flag is stored and returned. Once set, it stays true even
                // after the fields are cleared to null.
                return this.hasContent =
                    this.hasContent || this.pType != null || this.pSize != null || this.pStyle != null;
            }
        }

        #endregion
    }
}
