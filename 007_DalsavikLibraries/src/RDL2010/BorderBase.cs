/*
 * Holds the three optional border settings, colour, style and width, and writes each one as an
 * optional child of the border node. The side classes below add no members of their own and differ
 * only in their class.
 */
using System.Xml;
using System.Diagnostics;

namespace Dalsavik.Libraries.RDL2010
{
	public class BorderBase : RdlBase
	{
		private ColorExpr pColor;
		private TypedExpr<BorderStyle> pStyle;
		private SizeExpr pWidth;

		/// <summary>
		/// No base properties are written here; the node receives only these three elements, and
		/// only the ones that are set.
		/// </summary>
		protected override void AddProperties(XmlElement node)
		{
			Helpers.AddColourExpressionProperty(Cardinality.Optional, node, "Color", pColor);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Style", pStyle);
			Helpers.AddSizeExpressionProperty(Cardinality.Optional, node, "Width", pWidth);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ColorExpr Color
		{
			get { return pColor; }
			// Assigning any of the three settings marks the border as having content, even when
			// the value is null.
			set { hasContent = true; pColor = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<BorderStyle> Style
		{
			get { return pStyle; }
			set { hasContent = true; pStyle = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public SizeExpr Width
		{
			get { return pWidth; }
			set { hasContent = true; pWidth = value; }
		}
	}

	public class Border : BorderBase
	{ }

	public class TopBorder : BorderBase
	{ }

	public class LeftBorder : BorderBase
	{ }

	public class BottomBorder : BorderBase
	{ }

	public class RightBorder : BorderBase
	{ }
}
