namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// This type specifies the 3D display properties of the chart.
    /// Corresponds to the RDL/DL ChartThreeDProperties Element
    /// </summary>
    public class ChartThreeDProperties : RdlBase {
        /// <summary>
        /// A nullable bool is used so that an unset value can be told apart from false. Only a set
        /// value is written, and HasValue drives HasContent.
        /// </summary>
        private System.Nullable<bool> pEnabled;

        /// <summary>
        /// Gets or sets a Boolean value or expression . (Default=false.) 
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public System.Nullable<bool> Enabled {
            get {
                return this.pEnabled;
            }
            set {
                this.pEnabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the ProjectionMode enumeration or an expression that evaluates to one of the
        /// values of that enumeration. 
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <ProjectionMode> ProjectionMode {
            get {
                return this.pProjectionMode;
            }
            set {
                this.pProjectionMode = value;
            }
        }
        private TypedExpr <ProjectionMode> pProjectionMode;

        /// <summary>
        /// Gets or sets a long expression that specifies the apparent displacement of the 3D
        /// coordinates a viewer would see if the view originated at the center of the page instead of
        /// an infinite distance away. Default value is 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public LongExpr Perspective {
            get {
                return this.pPerspective;
            }
            set {
                this.pPerspective = value;
            }
        }
        private LongExpr pPerspective;

        /// <summary>
        /// Gets or sets a long expression that specifies Rotation in integer degrees (from 0 through
        /// 360) around the Y-axis. Default value is 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public LongExpr Rotation {
            get {
                return this.pRotation;
            }
            set {
                this.pRotation = value;
            }
        }
        private LongExpr pRotation;

        /// <summary>
        /// Gets or sets a long expression that specifies the inclination in integer degrees (from 0
        /// through 180) around the X-axis. Default value is 0.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public LongExpr Inclination {
            get {
                return this.pInclination;
            }
            set {
                this.pInclination = value;
            }
        }
        private LongExpr pInclination;

        /// <summary>
        /// Gets or sets a long expression that specifies alteration of the z-axis as an integer
        /// percentage of the width of the plot area. The default value is 50.
        /// </summary>
        public Expression DepthRation {
            // The public name differs from the element name. AddProperties writes this value as
            // "DepthRatio".
            get {
                return this.pDepthRatio;
            }
            set {
                this.pDepthRatio = value;
            }
        }
        private Expression pDepthRatio;

        /// <summary>
        /// Gets or sets the Shading enumeration or expression that evaluates to one of the values of
        /// that enumeration. The default value is None.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <Shading> Shading {
            get {
                return this.pShading;
            }
            set {
                this.pShading = value;
            }
        }
        private TypedExpr <Shading> pShading;

        /// <summary>
        /// Gets or sets a long expression that specifies gap depth as an integer percent of the series
        /// depth. The default value is 100.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Expression GapDepth {
            get {
                return this.pGapDepth;
            }
            set {
                this.pGapDepth = value;
            }
        }
        private Expression pGapDepth;

        /// <summary>
        /// Gets or sets a long expression that specifies graph wall thickness, relative to 2D
        /// wall-width. The default value is 100.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public LongExpr WallThickness {
            get {
                return this.pWallThickness;
            }
            set {
                this.pWallThickness = value;
            }
        }
        private LongExpr pWallThickness;

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether category plots are
        /// clustered. The default value is 'true'.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr Clustered {
            get {
                return this.pClustered;
            }
            set {
                this.pClustered = value;
            }
        }
        private BoolExpr pClustered;

        /// <summary>
        /// Appends the 3D properties to the specified XmlElement parent.
        /// </summary>
        /// <param name="node">node</param>
        protected override void AddProperties(System.Xml.XmlElement node) {
            // Enabled is written through the plain property overload because it is a bool value,
            // not an expression.
            Helpers.AddProperty(Cardinality.Optional, node, "Enabled", this.pEnabled);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "ProjectionMode", this.pProjectionMode);
            // Perspective, Rotation, Inclination, DepthRatio, GapDepth and WallThickness are all
            // written as integer expressions, whether the field is a LongExpr or a general
            // Expression.
            Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "Perspective", this.pPerspective);
            Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "Rotation", this.pRotation);
            Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "Inclination", this.pInclination);
            Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "DepthRatio", this.pDepthRatio);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Shading", this.pShading);
            Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "GapDepth", this.pGapDepth);
            Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "WallThickness", this.pWallThickness);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Clustered", this.pClustered);
        }

        internal override bool HasContent {
            get {
                // Each set value, or Enabled having a value, marks the element as used. The result
                // is assigned to hasContent before returning, so a true result persists.
                this.hasContent = this.hasContent || this.pEnabled.HasValue || this.pProjectionMode != null || this.pPerspective != null || this.pRotation != null || this.pInclination != null || this.pShading != null || this.pWallThickness != null || this.pDepthRatio != null
                    || this.pGapDepth != null || this.pClustered != null; return this.hasContent;
            }
        }
    }
}
