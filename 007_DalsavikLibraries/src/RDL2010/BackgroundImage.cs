/*
 * Adds three optional background settings to the image base: repeat mode, transparent colour and
 * position. AddProperties writes each of them as an optional child element after the base image's
 * own properties. Assigning any of the three marks the object as having content, and HasContent
 * also reports content whenever the base does.
 */
using System;
using System.Xml;
using System.Diagnostics;

namespace Dalsavik.Libraries.RDL2010
{
	public class BackgroundImage : ImageBase
	{
		private TypedExpr<BackgroundRepeat> pBackgroundRepeat;
		private Expression pTransparentColor;
		private TypedExpr<Position> pPosition;

		protected override void AddProperties(XmlElement node)
		{
			base.AddProperties(node);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "BackgroundRepeat", pBackgroundRepeat);
			Helpers.AddColourExpressionProperty(Cardinality.Optional, node, "TransparentColor", pTransparentColor);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Position", pPosition);
		}

		internal override bool HasContent
		{
			// The result is stored back into hasContent, so once the base has reported content the
			// flag stays true on later reads.
			get { hasContent = hasContent || base.HasContent; return hasContent; }
		}

		public BackgroundImage()
		{ }

		public BackgroundImage(Source sType, Expression value) : base(sType, value)
		{ }

		public BackgroundImage(Report r, EmbeddedImage.MIME Type, string ImageData) : base(r, Type, ImageData)
		{ }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<BackgroundRepeat> BackgroundRepeat 
		{
			get { return pBackgroundRepeat; }
			// Each setter raises hasContent even when the value assigned is null, so clearing a
			// setting never turns HasContent back off.
			set { hasContent = true; pBackgroundRepeat = value; }	
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression TransparentColor 
		{
			get { return pTransparentColor; }
			set { hasContent = true; pTransparentColor = value; }	
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<Position> Position 
		{
			get { return pPosition; }
			set { hasContent = true; pPosition = value; }	
		}
	}
}
