/*
 * Models a chart legend as a set of nullable settings, most of them expressions, and writes them
 * as child elements of the node passed to AddProperties after the NamedElement base has written
 * its own part. A new legend always owns a ChartLegendTitle built from the constructor arguments.
 * Style is created on first read. HasContent reports whether any setting other than the title has
 * been assigned, and it stays true once it is true. The ChartElementPostion child is renamed just
 * before it is written.
 */
using System.Xml;
using System.Diagnostics;
namespace Dalsavik.Libraries.RDL2010 {
	public class ChartLegend : NamedElement, IRdlStyle
	{
		/// <summary>
		/// Each backing field stays null until it is assigned; a null field is what HasContent
		/// treats as unset, and AddProperties passes it on as it is.
		/// </summary>
		private BoolExpr pHidden;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr Hidden {
            get => pHidden;
            set => pHidden = value;
        }

		private Style pStyle;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Style Style { get => pStyle == null ? pStyle = new Style() : pStyle; set => pStyle = value; }
		
		private TypedExpr<Position> pPosition;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TypedExpr<Position> Position	{ get => pPosition; set => pPosition = value; }

		private TypedExpr<LegendLayout> pLayout;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TypedExpr<LegendLayout> Layout { get => pLayout; set => pLayout = value; }

		/// <summary>
		/// DockToChartArea is a plain string rather than an expression, so it is written with the
		/// untyped AddProperty overload under that element name.
		/// </summary>
		private string pDockToChartArea;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public string DockToChartArea { get => pDockToChartArea; set => pDockToChartArea = value; }

		private BoolExpr pDockOutsideChartArea;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public BoolExpr DockOutsideChartArea { get => pDockOutsideChartArea; set => pDockOutsideChartArea = value; }

		/// <summary>
		/// Unlike most settings this holds a whole element; AddProperties changes its XmlIdentifier
		/// before writing it, and the instance keeps that name afterwards.
		/// </summary>
		private ChartElementPostion pChartElementPostion;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ChartElementPostion ChartElementPostion { get => pChartElementPostion; set => pChartElementPostion = value; }

		private ChartLegendTitle pChartLegendTitle;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ChartLegendTitle ChartLegendTitle { get => pChartLegendTitle; set => pChartLegendTitle = value; }

		private BoolExpr pAutoFitTextDisabled;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public BoolExpr AutoFitTextDisabled	{ get => pAutoFitTextDisabled; set => pAutoFitTextDisabled = value; }

		private TypedExpr<Size> pMinFontSize;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TypedExpr<Size> MinFontSize { get => pMinFontSize; set => pMinFontSize = value; }

		private TypedExpr<LineSeparator> pHeaderSeparator;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TypedExpr<LineSeparator> HeaderSeparator	{ get => pHeaderSeparator; set => pHeaderSeparator = value; }

		private ColorExpr pHeaderSeparatorColor;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ColorExpr HeaderSeparatorColor { get => pHeaderSeparatorColor; set => pHeaderSeparatorColor = value; }

		private TypedExpr<LineSeparator> pColumnSeparator;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TypedExpr<LineSeparator> ColumnSeparator	{ get => pColumnSeparator; set => pColumnSeparator = value; }

		private ColorExpr pColumnSeparatorColor;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ColorExpr ColumnSeparatorColor { get => pColumnSeparatorColor; set => pColumnSeparatorColor = value; }

		private Expression pColumnSpacing;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Expression ColumnSpacing { get => pColumnSpacing; set => pColumnSpacing = value; }

		private BoolExpr pInterlacedRows;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public BoolExpr InterlacedRows { get => pInterlacedRows; set => pInterlacedRows = value; }

		private ColorExpr pInterlacedRowsColor;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public ColorExpr InterlacedRowsColor { get => pInterlacedRowsColor; set => pInterlacedRowsColor = value; }

		private BoolExpr pEquallySpacedItems;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public BoolExpr EquallySpacedItems { get => pEquallySpacedItems; set => pEquallySpacedItems = value; }

		private TypedExpr<DefaultedBool> pReversed;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TypedExpr<DefaultedBool> Reversed { get => pReversed; set => pReversed = value; }

		private Expression pMaxAutoSize;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Expression MaxAutoSize { get => pMaxAutoSize; set => pMaxAutoSize = value; }

		private LongExpr pTextWrapThreshold;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public LongExpr TextWrapThreshold { get => pTextWrapThreshold; set => pTextWrapThreshold = value; }
		
		/// <summary>
		/// Both arguments default to null, and the title is built either way: new ChartLegend()
		/// yields a ChartLegendTitle whose Caption and TitleSeparator are both null.
		/// </summary>
		public ChartLegend(StringExpr title = null, TypedExpr<LineSeparator> titleSeparator = null)
		{
			pChartLegendTitle = new ChartLegendTitle(title, titleSeparator);
		}
		protected override void AddProperties(XmlElement node)
		{
			// Calling the base first puts whatever NamedElement writes ahead of the legend's own
			// children; each following call appends one child, so the order of these lines is the
			// element order in the output.
			base.AddProperties(node);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "Hidden", pHidden);
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Position", pPosition);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Layout", pLayout);
			Helpers.AddProperty(Cardinality.Optional, node, "DockToChartArea", pDockToChartArea);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "DockOutsideChartArea", pDockOutsideChartArea);
			// The position is written as its own element under the schema's Position spelling, not
			// the Postion spelling of the type, whenever it is set (the type reports no content).
			if (pChartElementPostion != null)
				pChartElementPostion.XmlIdentifier = "ChartElementPosition";
			// The identifier is assigned above, before this call, so the element is written under
			// the new name; with a null position no rename happens and the field is passed on as
			// null.
			Helpers.AddProperty(Cardinality.Required, node, pChartElementPostion);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "AutoFitTextDisabled", pAutoFitTextDisabled);
			// The title created by the constructor is passed here unless the property has since
			// been set back to null.
			Helpers.AddProperty(Cardinality.Optional, node, pChartLegendTitle);
			Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "MinFontSize", pMinFontSize);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "HeaderSeparator", pHeaderSeparator);
			Helpers.AddColourExpressionProperty(Cardinality.Optional, node, "HeaderSeparatorColor", pHeaderSeparatorColor);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "ColumnSeparator", pColumnSeparator);
			Helpers.AddColourExpressionProperty(Cardinality.Optional, node, "ColumnSeparatorColor", pColumnSeparatorColor);
			Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "ColumnSpacing", pColumnSpacing);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "InterlacedRows", pInterlacedRows);
			Helpers.AddColourExpressionProperty(Cardinality.Optional, node, "InterlacedRowsColor", pInterlacedRowsColor);
			Helpers.AddBoolExpressionProperty(Cardinality.Optional, node, "EquallySpacedItems", pEquallySpacedItems);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Reversed", pReversed);
			Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "MaxAutoSize", pMaxAutoSize);
			Helpers.AddIntExpressionProperty(Cardinality.Optional, node, "TextWrapThreshold", pTextWrapThreshold);
		}
		/// <summary>
		/// The result is stored back into hasContent, so once any check succeeds the property stays
		/// true even if every field is later reset to null. The title is not among the checked
		/// fields: a legend whose only setting is its constructor-made title reports false unless
		/// hasContent was already set.
		/// </summary>
		internal override bool HasContent {
			get {
				return hasContent = hasContent
					||
					pHidden != null
					||
					pStyle != null
					||
					pPosition != null
					||
					pLayout != null
					||
					pDockToChartArea != null
					||
					pDockOutsideChartArea != null
					||
					pChartElementPostion != null
					||
					pAutoFitTextDisabled != null
					||
					pMinFontSize != null
					||
					pHeaderSeparator != null
					||
					pHeaderSeparatorColor != null
					||
					pColumnSeparator != null
					||
					pColumnSeparatorColor != null
					||
					pColumnSpacing != null
					||
					pInterlacedRows != null
					||
					pInterlacedRowsColor != null
					||
					pEquallySpacedItems != null
					||
					pReversed != null
					||
					pMaxAutoSize != null
					||
					pTextWrapThreshold != null;
			}
		}

	}
}
