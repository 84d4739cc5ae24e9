using System;
using System.Xml;
using Expression = Dalsavik.Libraries.RDL2010.Expression;
using EmbeddedImage = Dalsavik.Libraries.RDL2010.EmbeddedImage;

namespace Dalsavik.Libraries.RDL {
	/// <summary>
	/// Class for BackgroundImage in MS RDL files.
	/// </summary>
	public class BackgroundImage : ImageBase {
		/// <summary>
		/// Save the current definition into the given XML node.
		/// </summary>
		/// <param name="node">The node at the parent level where this item should be defined.</param>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			// Base properties are added first, so BackgroundRepeat follows them within the node.
			Helpers.AddProperty(Cardinality.Optional, node, "BackgroundRepeat", pBackgroundRepeat);
		}

		/// <summary>Indicates whether this node has some content to be voiced (as opposed to a bare container to group other information).</summary>
		internal override bool HasContent {
			get {
				// The flag only ever turns on: the base result is folded in and kept, so later
				// reads stay true even if the base would report false.
				hasContent = hasContent || base.HasContent;
				return hasContent;
			}
		}
		/// <summary>
		/// Default constructor. Assigns nothing.
		/// </summary>
		public BackgroundImage() {
		}
		/// <summary>
		/// Constructor to set the value with type specification.
		/// </summary>
		/// <param name="sType">The type of the given value.</param>
		/// <param name="value">The value to be taken in the source file.</param>
		public BackgroundImage(Source sType, Expression value)
			: base(sType, value) {
		}
		/// <summary>
		/// Constructor to set type and embedded data.
		/// </summary>
		/// <param name="r">The report to which the Image should belong.</param>
		/// <param name="Type">Type of the image being specified.</param>
		/// <param name="ImageData">The Base64 encoded image data.</param>
		public BackgroundImage(Report r, EmbeddedImage.MIME Type, string ImageData)
			: base(r, Type, ImageData) {
		}
		/// <summary>
		/// Null means no repeat behavior was chosen.
		/// </summary>
		private BackgroundRepeat? pBackgroundRepeat = null;
		/// <summary>
		/// 'Repeat' (default), 'NoRepeat', 'RepeatX', 'RepeatY'
		/// Specifies the background image repeat behavior
		/// Applies to: Rectangle, List, Tablix, Body
		/// </summary>
		public BackgroundRepeat? BackgroundRepeat {
			get {
				return pBackgroundRepeat;
			}
			set {
				// Any assignment marks content, including null, so clearing the repeat setting
				// still leaves this image counted as having content.
				hasContent = true;
				pBackgroundRepeat = value;
			}
		}
	}
}
