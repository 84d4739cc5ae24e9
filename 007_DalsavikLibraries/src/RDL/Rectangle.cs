namespace Dalsavik.Libraries.RDL {
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml;
	using Expression = Dalsavik.Libraries.RDL2010.Expression;
	using Size = Dalsavik.Libraries.RDL2010.Size;
	using EmbeddedImage = Dalsavik.Libraries.RDL2010.EmbeddedImage;

	/// <summary>
	/// Rectangle, used for borders around single items or groups of items
	/// and as a container of other report items.
	/// Nest rectangles to make sophisticated page layouts
	/// </summary>
	public class Rectangle : ReportItem, IReportItems {
		#region Class data

		/// <summary>
		/// Readonly and set in both constructors, so it is never null. Contained items, the
		/// vertical cursor and Bottom are all delegated to this container.
		/// </summary>
		private readonly ReportItemsBase ReportItemsContainer;

		private bool? pPageBreakAtStart;
		
		private bool? pPageBreakAtEnd;
		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			// The base ReportItem properties and the page-break flags are written before the
			// contained report items.
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "PageBreakAtStart", pPageBreakAtStart);
			Helpers.AddProperty(Cardinality.Optional, node, "PageBreakAtEnd", pPageBreakAtEnd);
			ReportItemsContainer.AddReportItemProperties(node);
		}

		internal override bool HasContent {
			get {
				// A rectangle counts as used if it has any own property set or if its item
				// container reports content.
				hasContent = hasContent || base.HasContent || pPageBreakAtStart != null || pPageBreakAtEnd != null ||
					ReportItemsContainer.HasContent;
				return hasContent;
			}
		}

		#endregion RdlBase members

		#region Constructors

		///<summary>
		///Creates an empty rectangle.
		///</summary>
		public Rectangle() {
			// Cardinality.Any lets a rectangle hold zero or more items.
			ReportItemsContainer = new ReportItemsBase(Cardinality.Any);
		}

		///<summary>
		///Creates a rectangle containing the given report items.
		///</summary>
		///<param name="itemsToAdd">Items to add on construction</param>
		public Rectangle(List<ReportItem> itemsToAdd) {
			// The same Any cardinality applies here; the given items are passed to the container
			// on construction.
			ReportItemsContainer = new ReportItemsBase(Cardinality.Any, itemsToAdd);
		}

		#endregion Constructors

		#region ReportItemsBase pass throughs

		///<summary>
		///The report items contained in this rectangle
		///</summary>
		public List<ReportItem> ReportItems {
			get { return ReportItemsContainer.ReportItems; }
		}

		///<summary>
		///Add a report item to this rectangle
		///</summary>
		public void AddReportItem(ReportItem item) {
			ReportItemsContainer.AddReportItem(item);
		}

		///<summary>
		///Add a report item to this rectangle at the given vertical position
		///</summary>
		public void AddReportItem(ReportItem item, Size top) {
			// The item is placed at the given top position instead of the current vertical cursor.
			ReportItemsContainer.AddReportItem(item, top);
		}

		///<summary>
		///The current vertical position for added items
		///</summary>
		public Size VerticalCursor {
			get { return ReportItemsContainer.VerticalCursor; }
			set { ReportItemsContainer.VerticalCursor = value; }
		}

		///<summary>
		///The bottom of the contained items
		///</summary>
		/// <remarks>Size</remarks>
		public Size Bottom {
			get { return ReportItemsContainer.Bottom; }
		}

		///<summary>
		///Advance the vertical cursor to the next line
		///</summary>
		public void AdvanceLine() {
			ReportItemsContainer.AdvanceLine();
		}

		#endregion ReportItemsBase pass throughs

		///<summary>
		///Instructs the report processor to force a page break before this rectangle.
		///</summary>
		/// <remarks>Optional. Boolean</remarks>
		public bool? PageBreakAtStart {
			get { return pPageBreakAtStart; }
			set { pPageBreakAtStart = value; }
		}
		
		///<summary>
		///Instructs the report processor to force a page break after this rectangle.
		///</summary>
		/// <remarks>Optional. Boolean</remarks>
		public bool? PageBreakAtEnd {
			get { return pPageBreakAtEnd; }
			set { pPageBreakAtEnd = value; }
		}
	}

	/// <summary>
	/// A very simple item for showing drawings of gages and signatures
	/// </summary>
	public class Line : ReportItem {
		#region Constructors

		///<summary>
		///Creates an empty line; no properties are set
		///</summary>
		public Line(){}

		#endregion Constructors
	}

	/// <summary>
	/// Common base for image report items
	/// </summary>
	/// <remarks>Based on v1.6 RDL specification</remarks>
	public abstract class ImageBase : ReportItem {
		#region Class data

		private Expression pValue;

		private Source? pSource;

		private Expression pMIMEType;
		#endregion Class data

		#region RdlBase members

		/// <summary>
		/// Add the applicable properties of this instance to the node 
		/// </summary>
		/// <param name="node">The parent node</param>
		protected override void AddProperties(XmlElement node) {
			// Source is written before Value, and both are Required; MIMEType is optional.
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Required, node, "Source", pSource);
			Helpers.AddProperty(Cardinality.Required, node, "Value", pValue);
			Helpers.AddProperty(Cardinality.Optional, node, "MIMEType", pMIMEType);
		}

		#endregion RdlBase members

		#region Constructors

		///<summary>
		///Create an ImageBase instance
		///</summary>
		public ImageBase() {}

		///<summary>
		///Create an ImageBase, specifying both the Source and the Value
		///</summary>
		///<param name="sType">Image source</param>
		///<param name="value">Value corresponding to the Source</param>
		public ImageBase(Source sType, Expression value){
			pValue = value;
			pSource = sType;
		}
		///<summary>
		///Add an embedded image to the report
		///</summary>
		///<param name="r">Report to add the embedded image to</param>
		///<param name="Type">Specify the image type to be read</param>
		///<param name="ImageData">File name and path of the image to read</param>
		public ImageBase(Report r, EmbeddedImage.MIME Type, string ImageData){
			// An embedded image is registered with the report. The expression returned by the
			// report becomes this image's Value.
			pSource = RDL.Source.Embedded;
			pValue = r.EmbeddedImage(Type,ImageData);
		}

		#endregion Constructors

		#region Properties

		///<summary>
		///Value depends on the Source property.
		///See Source for details
		///</summary>
		/// <remarks>Required. String, image content depending on Source, See Source</remarks>
		public Expression Value {
			get { return pValue; }
			set {
				// Each setter here marks content, even for a null value. ImageBase has no
				// HasContent override.
				hasContent = true;
				pValue = value;
			}
		}

		///<summary>
		///Format of image.
		///</summary>
		/// <remarks>Optional. MIME-Type</remarks>
		public Expression MIMEType {
			get { return pMIMEType; }
			set {
				hasContent = true;
				pMIMEType = value;
			}
		}
		///<summary>
		///Identifies where the image comes from.
		///</summary>
		/// <remarks> Required.Source</remarks>
		public Source? Source {
			get { return pSource; }
			set {
				hasContent = true;
				pSource = value;
			}
		}
		#endregion Properties
	}
}
