namespace Dalsavik.Libraries.RDL2010
{
    /// <summary>
    /// This type indicates directions the smartlabel movement feature will not consider when trying
    /// to move smart labels.
    /// </summary>
    public class ChartNoMoveDirections : RdlBase
    {
        #region Public Methods

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether to disable smart label movements in the up direction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr Up {
            get {
                return this.pUp;
            }
            set {
                this.pUp = value;
            }
        }
        private BoolExpr pUp;

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether to disable smart label movements in the left direction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr Left {
            get {
                return this.pLeft;
            }
            set {
                this.pLeft = value;
            }
        }
        private BoolExpr pLeft;

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether to disable smart label movements in the right direction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr Right {
            get {
                return this.pRight;
            }
            set {
                this.pRight = value;
            }
        }
        private BoolExpr pRight;

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether to disable smart label movements in the down direction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr Down {
            get {
                return this.pDown;
            }
            set {
                this.pDown = value;
            }
        }
        private BoolExpr pDown;

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether to disable smart label movements in the up and left direction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr UpLeft {
            get {
                return this.pUpLeft;
            }
            set {
                this.pUpLeft = value;
            }
        }
        private BoolExpr pUpLeft;

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether to disable smart label movements in the up and right direction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr UpRight {
            get {
                return this.pUpRight;
            }
            set {
                this.pUpRight = value;
            }
        }
        private BoolExpr pUpRight;

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether to disable smart label movements in the down and left direction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr DownLeft {
            get {
                return this.pDownLeft;
            }
            set {
                this.pDownLeft = value;
            }
        }
        private BoolExpr pDownLeft;

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether to disable smart label movements in the down and right direction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr DownRight {
            get {
                return this.pDownRight;
            }
            set {
                this.pDownRight = value;
            }
        }
        private BoolExpr pDownRight;

        #endregion // Public Methods

        #region Internal Methods

        /// <summary>
        /// Appends the no-move direction properties to the specified XmlElement parent.
        /// </summary>
        /// <param name="node">node</param>
        protected override void AddProperties(System.Xml.XmlElement node)
        {
            // The eight directions are appended in this fixed order, with orthogonal directions
            // first and then diagonals. A direction left null adds no element.
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Up", this.pUp);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Left", this.pLeft);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Right", this.pRight);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Down", this.pDown);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "UpLeft", this.pUpLeft);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "UpRight", this.pUpRight);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "DownLeft", this.pDownLeft);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "DownRight", this.pDownRight);
        }

        internal override bool HasContent {
            get {
                // Any one direction being set is enough for the parent smart label to emit this
                // element. The value is stored back, so a true result persists.
                return this.hasContent = this.hasContent || this.pUp != null || this.pDown != null || this.pLeft != null || this.pRight != null || this.pUpLeft != null || this.pUpRight != null || this.pDownLeft != null || this.pDownRight != null;
            }
        }

        #endregion
    }
}
