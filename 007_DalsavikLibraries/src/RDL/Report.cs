using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Expression = Dalsavik.Libraries.RDL2010.Expression;
using Size = Dalsavik.Libraries.RDL2010.Size;

namespace Dalsavik.Libraries.RDL {
	/// <summary>
	/// The RDL 2005 report: the namespace of its elements and the images embedded in it.
	/// </summary>
	public class Report {
		public static readonly string XmlNamespace = Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");
		public readonly List<RDL2010.EmbeddedImage> EmbeddedImages = new List<RDL2010.EmbeddedImage>();
		/// <summary>
		/// Adds the image unless an equal one is there already; the result is the Value of an image item with Source Embedded.
		/// </summary>
		public Expression EmbeddedImage(RDL2010.EmbeddedImage.MIME Type, string ImageData) {
			var image = new RDL2010.EmbeddedImage(Type, ImageData);
			var found = EmbeddedImages.FirstOrDefault(image.Equals);
			if (found == null)
				EmbeddedImages.Add(found = image);
			return Expression.ReportItems(found);
		}
	}

	public class DataSet : NamedElement, IScope {
	}

	public class Visibility : RdlBase {
		public Expression Hidden { get; set; }
		public string ToggleItem { get; set; }
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Optional, node, "Hidden", Hidden);
			Helpers.AddProperty(Cardinality.Optional, node, "ToggleItem", ToggleItem);
		}
		internal override bool HasContent => Hidden != null || ToggleItem != null;
	}

	/// <summary>
	/// One of a hyperlink, a drillthrough or a bookmark link.
	/// </summary>
	public class Action : RdlBase {
		public Expression Hyperlink { get; set; }
		public Drillthrough Drillthrough { get; set; }
		public Expression BookmarkLink { get; set; }
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Optional, node, "Hyperlink", Hyperlink);
			Helpers.AddProperty(Cardinality.Optional, node, Drillthrough);
			Helpers.AddProperty(Cardinality.Optional, node, "BookmarkLink", BookmarkLink);
		}
		internal override bool HasContent => Hyperlink != null || IsUsed(Drillthrough) || BookmarkLink != null;
	}

	public class NamedValue : NamedElement {
		public Expression Value { get { return pValue; } set { hasContent = true; pValue = value; } }
		Expression pValue;
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Required, node, "Value", pValue);
		}
	}

	/// <summary>
	/// Base of the chart parts that carry a Style.
	/// </summary>
	public abstract class PlotArea : RdlBase {
		public Style Style { get { return pStyle ?? (pStyle = new Style()); } set { pStyle = value; } }
		Style pStyle;
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
		}
		internal override bool HasContent => hasContent = hasContent || IsUsed(pStyle);
	}

	/// <summary>
	/// The report items of a container, placed one below the other from a vertical cursor.
	/// </summary>
	public class ReportItemsBase : RdlBase, IReportItems {
		readonly Cardinality ReportItemsCardinality;
		public ReportItemsBase(Cardinality reportItemsCardinality, IEnumerable<ReportItem> items = null) {
			ReportItemsCardinality = reportItemsCardinality;
			if (items != null)
				ReportItems.AddRange(items);
		}
		public List<ReportItem> ReportItems { get; } = new List<ReportItem>();
		protected override void AddProperties(XmlElement node) {
			Helpers.AddNestedProperties(ReportItemsCardinality, node, "ReportItems", ReportItems);
		}
		internal void AddReportItemProperties(XmlElement node) => AddProperties(node);
		internal override bool HasContent => hasContent = hasContent || IsUsed(ReportItems);
		public void AddReportItem(ReportItem item) => AddReportItem(item, VerticalCursor);
		/// <summary>
		/// A zero top leaves the item floating at the current rendering position; Bottom tracks the lowest edge added.
		/// </summary>
		public void AddReportItem(ReportItem item, Size top) {
			ReportItems.Add(item);
			item.Top = top == Size.Zero ? (Size?)null : top;
			Size bottom = top + (item.Height ?? Size.Zero);
			if (bottom > Bottom)
				Bottom = bottom;
		}
		public Size VerticalCursor { get; set; } = Size.Zero;
		public Size Bottom { get; private set; } = Size.Zero;
		public void AdvanceLine() => VerticalCursor = Bottom;
	}
}
