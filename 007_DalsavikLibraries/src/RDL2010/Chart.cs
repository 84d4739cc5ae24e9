/*
 * Models an RDL chart data region as an object graph and writes it out as XML children of a node.
 * Hierarchy and list properties create their backing objects on first read, while palette, size,
 * border-skin and no-data-message members stay null until assigned. AddProperties works from the
 * backing fields, so only members that were read or assigned reach the helpers. HasContent folds
 * the fields into a cached flag. The convenience methods add areas and titles through the lazy
 * collection getters and return the new objects, so callers can keep configuring them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Dalsavik.Libraries.RDL2010 {
    /// <summary>
    /// Defines a chart object.
    /// </summary>
    public class Chart : DataRegion {

        #region Properties

        /// <summary>
        /// The attribute on both the field and its property hides them from debugger variable
        /// windows. Every field and property pair in these files follows the same pattern.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ChartSeriesHierarchy pChartSeriesHierarchy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ChartSeriesHierarchy ChartSeriesHierarchy {
            // The first read allocates an empty hierarchy, so code can write
            // chart.ChartSeriesHierarchy.ChartMembers.Add(...) without a null check. Assigning
            // null makes the next read create a fresh one.
            get {
                if (pChartSeriesHierarchy == null) pChartSeriesHierarchy = new ChartSeriesHierarchy();
                return pChartSeriesHierarchy;
            }
            set { pChartSeriesHierarchy = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ChartCategoryHierarchy pChartCategoryHierarchy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ChartCategoryHierarchy ChartCategoryHierarchy {
            get {
                if (pChartCategoryHierarchy == null) pChartCategoryHierarchy = new ChartCategoryHierarchy();
                return pChartCategoryHierarchy;
            }
            set { pChartCategoryHierarchy = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ChartData pChartData;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ChartData ChartData {
            get {
                if (pChartData == null) pChartData = new ChartData();
                return pChartData;
            }
            set { pChartData = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        List<ChartArea> pChartAreas;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public List<ChartArea> ChartAreas {
            get {
                if (pChartAreas == null) pChartAreas = new List<ChartArea>();
                return pChartAreas;
            }
            set { pChartAreas = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        List<ChartLegend> pChartLegends;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public List<ChartLegend> ChartLegends {
            get {
                if (pChartLegends == null) pChartLegends = new List<ChartLegend>();
                return pChartLegends;
            }
            set { pChartLegends = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        List<ChartTitle> pChartTitles;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public List<ChartTitle> ChartTitles {
            get {
                if (pChartTitles == null) pChartTitles = new List<ChartTitle>();
                return pChartTitles;
            }
            set { pChartTitles = value; }
        }

        /// <summary>
        /// Expression-typed members such as this one have no lazy getter and stay null until
        /// assigned, which HasContent counts as unset.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        TypedExpr<Palette> pPalette;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr<Palette> Palette {
            get { return pPalette; }
            set { pPalette = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        List<Expression> pChartCustomPaletteColors;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public List<Expression> ChartCustomPaletteColors {
            get {
                if (pChartCustomPaletteColors == null) pChartCustomPaletteColors = new List<Expression>();
                return pChartCustomPaletteColors;
            }
            set { pChartCustomPaletteColors = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        TypedExpr<PaletteHatchBehavior> pPalettHatchBehavor;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public TypedExpr<PaletteHatchBehavior> PalettHatchBehavor {
            get { return pPalettHatchBehavor; }
            set { pPalettHatchBehavor = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SizeExpr pDynamicHeight;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public SizeExpr DynamicHeight {
            get { return pDynamicHeight; }
            set { pDynamicHeight = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        SizeExpr pDynamicWidth;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public SizeExpr DynamicWidth {
            get { return pDynamicWidth; }
            set { pDynamicWidth = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ChartBorderSkin pChartBorderSkin;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ChartBorderSkin ChartBorderSkin {
            get { return pChartBorderSkin; }
            set { pChartBorderSkin = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        ChartNoDataMessage pChartNoDataMessage;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public ChartNoDataMessage ChartNoDataMessage {
            get { return pChartNoDataMessage; }
            set { pChartNoDataMessage = value; }
        }

        #endregion

        /// <summary>
        /// Writes base content first and then the chart's own children, with the helper calls in a
        /// fixed order that must be kept to keep the element order. Backing fields are passed
        /// instead of properties, so serializing never triggers the lazy getters and never creates
        /// empty objects.
        /// </summary>
        protected override void AddProperties(XmlElement node) {
            base.AddProperties(node);
            // Both hierarchies are passed as Required. If neither property was read or assigned,
            // the helper receives null.
            Helpers.AddProperty(Cardinality.Required, node, this.pChartSeriesHierarchy);
            Helpers.AddProperty(Cardinality.Required, node, this.pChartCategoryHierarchy);
            Helpers.AddProperty(Cardinality.Optional, node, this.pChartData);
            Helpers.AddNestedProperties(Cardinality.Any, node, "ChartAreas", pChartAreas);
            Helpers.AddNestedProperties(Cardinality.Any, node, "ChartLegends", pChartLegends);
            Helpers.AddNestedProperties(Cardinality.Any, node, "ChartTitles", pChartTitles);
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Palette", pPalette);
            // The custom colour list is handed over only when it holds at least one entry; an
            // empty list or one never created skips the call. This overload also takes the name
            // ChartCustomPaletteColor for each child inside the ChartCustomPaletteColors wrapper.
            if (pChartCustomPaletteColors != null && pChartCustomPaletteColors.Count() != 0) {
                Helpers.AddNestedProperties(Cardinality.Any, node, "ChartCustomPaletteColors", "ChartCustomPaletteColor",
                ChartCustomPaletteColors);
            }
            Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "PalettHatchBehavor", pPalettHatchBehavor);
            // Both dynamic sizes go through the size-expression helper rather than the generic
            // property helper.
            Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "DynamicHeight", pDynamicHeight);
            Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "DynamicWidth", pDynamicWidth);
            Helpers.AddProperty(Cardinality.Optional, node, this.pChartBorderSkin);
            Helpers.AddProperty(Cardinality.Optional, node, this.pChartNoDataMessage);
        }
        /// <summary>
        /// Caches a true result in the inherited hasContent field. Once it is set, later reads
        /// short-circuit on the first operand and stay true even if properties are cleared.
        /// Otherwise each field is tested in turn: the lazily created hierarchies and lists go
        /// through IsUsed, and the remaining members count as soon as they are non-null.
        /// </summary>
        internal override bool HasContent => hasContent = hasContent
        || IsUsed(pChartSeriesHierarchy)
        || IsUsed(pChartCategoryHierarchy)
        || pChartData != null
        || IsUsed(pChartAreas)
        || IsUsed(pChartLegends)
        || IsUsed(pChartTitles)
        || pPalette != null
        || pPalettHatchBehavor != null
        || pDynamicHeight != null
        || pDynamicWidth != null
        || pChartBorderSkin != null
        || pChartNoDataMessage != null
        ;

        #region Convenience methods

        /// <summary>
        /// Creates a chart area, and adds it to the chart area collection in the chart RDL
        /// </summary>
        /// <returns></returns>
        public ChartArea AddArea() {
            // Goes through the ChartAreas getter, so the list is created on the first call. The
            // new area is returned so the caller can fill in its axes and style.
            ChartArea area = new ChartArea();
            this.ChartAreas.Add(area);
            return area;
        }

        /// <summary>
        /// Adds a chart title to the chart titles collection in the chart RDL
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public ChartTitle AddTitle(ChartTitle title) {
            // Adds the given instance as it is and returns the same reference, so a prebuilt title
            // can be added and configured further in one expression.
            this.ChartTitles.Add(title);
            return title;
        }

        /// <summary>
        /// Creates a chart title with the specified title, and adds it to the chart title collection in the chart RDL
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public ChartTitle AddTitle(StringExpr title = null) {
            // Calling AddTitle() with no argument lands here and creates a title with a null
            // caption, even though ChartTitle writes Caption as Required.
            ChartTitle chartTitle = new ChartTitle(title);
            this.ChartTitles.Add(chartTitle);
            return chartTitle;
        }

        #endregion

    }
}
