/*
 * Holds a legend title's caption, optional separator and style, and writes them in that order as
 * children of the node it is given. HasContent stays true once any of the three has been set, and
 * reading Style creates one if it is absent, which by itself makes HasContent true.
 */
using System.Xml;
using System.Diagnostics;
namespace Dalsavik.Libraries.RDL2010 {
	public class ChartLegendTitle : RdlBase, IRdlStyle
	{
		private TypedExpr<string> pCaption;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TypedExpr<string> Caption { get => pCaption; set => pCaption = value; }

		private TypedExpr<LineSeparator> pTitleSeparator;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public TypedExpr<LineSeparator> TitleSeparator { get => pTitleSeparator; set => pTitleSeparator = value; }

		private Style pStyle;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Style Style { get => pStyle == null ? pStyle = new Style() : pStyle; set => pStyle = value; }

		protected override void AddProperties(XmlElement node)
		{
			// Caption is written as required, unlike the separator and the style.
			Helpers.AddStringExpressionProperty(Cardinality.Required, node, "Caption", pCaption);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "TitleSeparator", pTitleSeparator);
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
		}
		internal override bool HasContent {
			get {
				return hasContent = hasContent
					||
					pCaption != null
					||
					pTitleSeparator != null
					||
					pStyle != null;
			}
		}

		/// <summary>
		/// Both arguments default to null and are stored unchanged, with no check.
		/// </summary>
		public ChartLegendTitle(StringExpr caption = null, TypedExpr<LineSeparator> titleSeparator = null)
		{
			pCaption = caption;
			pTitleSeparator = titleSeparator;
		}
	}
}
