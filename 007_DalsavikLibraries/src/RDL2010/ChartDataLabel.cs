namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// This type applies common style sub-properties to chart data labels. The chart data labels
    /// within a chart all inherit from the same instance of this type.
    /// Corresponds to the RDL/DL ChartDataLabel Element
    /// </summary>
    public class ChartDataLabel : RdlBase, IRdlStyle {
        /// <summary>
        /// Gets or sets the style used for chart elements. 
        /// [Corresponds to the RDL/DL Style element]
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Style Style {
            // Reading this property creates an empty Style on first access. Since HasContent only
            // tests pStyle against null, even a read with no assignment makes the label count as
            // having content.
            get {
                if (this.pStyle == null)
                    this.pStyle = new Style();
                return this.pStyle;
            }
            set {
                // Assigning null clears the style, so nothing is written for it and it no longer
                // counts toward HasContent. A later read will create a fresh empty Style.
                this.pStyle = value;
            }
        }
        private Style pStyle;

        /// <summary>
        /// Gets or sets a Boolean value or Boolean expression that specifies whether to use the value as the label.
        /// TRUE = Label runs that specify their own labels will use the value of the run, instead.
        /// FALSE = Uses the setting for the overall label expression.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr UseValueAsLabel {
            get {
                return this.pUseValueAsLabel;
            }
            set {
                this.pUseValueAsLabel = value;
            }
        }
        private BoolExpr pUseValueAsLabel;

        /// <summary>
        /// Gets or sets a string value or variant expression that specifies the chart data label for
        /// the chart. Use the ReplaceValue constant within this property to designate which part of
        /// the text the chart data value will replace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Expression Label {
            get {
                return this.pLabel;
            }
            set {
                this.pLabel = value;
            }
        }
        private Expression pLabel;

        /// <summary>
        /// Gets or sets a Boolean value or expression that specifies whether the series has a data
        /// label or labels.
        /// FALSE = Series data labels are hidden.
        /// TRUE = Series data labels are visible.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public BoolExpr Visible {
            get {
                return this.pVisible;
            }
            set {
                this.pVisible = value;
            }
        }
        private BoolExpr pVisible;

        /// <summary>
        /// Gets or sets the DataLabelPosition enumeration or an expression that evaluates to one of
        /// the values of that enumeration, which specifies the position of a data label in a chart.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr <DataLabelPosition> Position {
            get {
                return this.pPosition;
            }
            set {
                this.pPosition = value;
            }
        }
        private TypedExpr <DataLabelPosition> pPosition;

        /// <summary>
        /// Gets or sets the degree, specified as a Long expression, counting clockwise, that a label is
        /// rotated with respect to its default horizontal orientation.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Expression Roatation {
            get {
                return this.pRoatation;
            }
            set {
                // The property keeps its existing spelling, but AddProperties writes this value
                // under the element name "Rotation".
                this.pRoatation = value;
            }
        }
        private Expression pRoatation;

        /// <summary>
        /// Gets or sets a string expression that specifies the tooltip that will be displayed when
        /// users mouse-over a data label. Use the ReplaceValue constant within this property to
        /// designate which part of the text the chart data value will replace.
        /// Possible values of the ReplaceValue constant:
        /// - DataValue
        /// - Month
        /// - DayName
        /// ShortDayName
        /// - DayOfWeek
        /// - MonthDay
        /// - HourMyAmPm
        /// - HourMy24
        /// - HourMinuteAmPm
        /// - HourMinuteSecondAmPm
        /// - HourMinute24
        /// - HourMinuteSecond24
        /// - YearMonth
        /// - DateTime
        /// - Percent
        /// - CategoryLabel (Example CategoryLabel: This constant is replaced with (Large)
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Expression ToolTip {
            get {
                return this.pToolTip;
            }
            set {
                this.pToolTip = value;
            }
        }
        private Expression pToolTip;

        /// <summary>
        /// Gets or sets an instance of the ActionInfo element that specifies interactive actions for
        /// the data point.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ActionInfo ActionInfo {
            get {
                // ActionInfo is created lazily like Style, but HasContent tests it with IsUsed
                // rather than against null. So an ActionInfo created only by a read does not on
                // its own mark the label as used.
                if (this.pActionInfo == null)
                    this.pActionInfo = new ActionInfo();
                return this.pActionInfo;
            }
            set {
                this.pActionInfo = value;
            }
        }
        private ActionInfo pActionInfo;

        #region Internal Methods

        /// <summary>
        /// Appends the chart data label properties to the specified XmlElement parent.
        /// </summary>
        /// <param name="node">node</param>
        protected override void AddProperties(System.Xml.XmlElement node) {
            // Elements are appended in this order, so the call sequence sets the child order in
            // the output XML. Keep it when adding or moving properties.
            Helpers.AddProperty(Cardinality.Optional, node, this.pStyle);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "UseValueAsLabel", this.pUseValueAsLabel);
            Helpers.AddVariantExpressionProperty(Cardinality.Optional, node, "Label", this.pLabel);
            Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Visible", this.pVisible);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Position", this.pPosition);
            // The rotation is written as an integer expression, even though the field is a general
            // Expression.
            Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "Rotation", this.pRoatation);
            Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "ToolTip", this.pToolTip);
            // Every call passes Cardinality.Optional, so a property that was never set adds no
            // element.
            Helpers.AddProperty(Cardinality.Optional, node, this.pActionInfo);
        }

        internal override bool HasContent {
            get {
                // The result is stored back into hasContent, so once it is true it stays true,
                // even if every property is later set back to null.
                return this.hasContent =
                    this.hasContent || this.pStyle != null || this.pUseValueAsLabel != null || this.pLabel != null || this.pVisible != null || this.pPosition != null || this.pRoatation != null || this.pToolTip != null || IsUsed(this.pActionInfo);
            }
        }

        #endregion
    }
}
