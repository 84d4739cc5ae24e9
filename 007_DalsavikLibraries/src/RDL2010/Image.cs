/*
 * Models report images for XML output: a shared base holds the image source, value expression and
 * MIME type, and the concrete image adds sizing. AddProperties writes the base item's properties
 * first, then each layer's own elements. Every property setter marks the item as having content.
 */
using System.Diagnostics;
using System.Xml;

namespace Dalsavik.Libraries.RDL2010 {
	public abstract class ImageBase:ReportItem {
		private Expression pValue;
		private Source? pSource;
		private Expression pMIMEType;
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Required, node, "Source", pSource);
			Helpers.AddVariantExpressionProperty(Cardinality.Required, node, "Value", pValue);
			Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "MIMEType", pMIMEType);
		}
		public ImageBase() : base() { }
		/// <summary>
		/// Assigns the fields directly, so unlike the setters this does not mark the item as having
		/// content.
		/// </summary>
		public ImageBase(Source sType, Expression value) {
			pValue = value;
			pSource = sType;
		}
		/// <summary>
		/// Stores the data in the report through EmbeddedImage and builds the value expression from
		/// its result. The source is fixed to Embedded.
		/// </summary>
		public ImageBase(Report r, EmbeddedImage.MIME Type, string ImageData) : base() {
			pSource = RDL2010.Source.Embedded;
			pValue = Expression.ReportItems(r.EmbeddedImage(Type, ImageData));
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Value {
			get {
				return pValue;
			}
			set {
				hasContent = true;
				pValue = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Source? Source {
			get {
				return pSource;
			}
			set {
				hasContent = true;
				pSource = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression MIMEType {
			get {
				return pMIMEType;
			}
			set {
				hasContent = true;
				pMIMEType = value;
			}
		}
	}

	public class Image:ImageBase {
		private Sizing? pSizing;
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Sizing", pSizing);
		}

		internal override bool HasContent {
			get {
				// Stores the combined result back in hasContent, so once true it stays true.
				return hasContent =hasContent || base.HasContent;
			}
		}

		public Image() : base() { }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Sizing? Sizing  {
			get {
				return pSizing;
			}
			set {
				hasContent = true;
				pSizing = value;
			}
		}
		public Image(Source sType, Expression value) : base(sType, value) { }
		public Image(Report r, EmbeddedImage.MIME Type, string ImageData) : base(r,Type,ImageData) { }
	}
}
