/*
 * A rectangle report item that holds child items plus optional page break, keep-together, border
 * and page-name settings. Child storage, adding, the vertical cursor, the bottom and line
 * advancing are all delegated to one ReportItemsBase container made in the constructor. At output
 * the rectangle writes the base item properties, then its own settings, then lets the container
 * append the children.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml;
using Dalsavik.Libraries.Translation;
namespace Dalsavik.Libraries.RDL2010 {
	[DebuggerDisplay("Rectangle {DebugOutput}")]
	public class Rectangle : ReportItem, IReportItems, IRdlHeight {
		/// <summary>
		/// Readonly and always set in the constructor, so the delegating members rely on it being
		/// present.
		/// </summary>
		private readonly ReportItemsBase ReportItemsContainer;
		public Rectangle(List<ReportItem> itemsToAdd = null)
			: base() {
			// Subclasses using this constructor, such as AutoSizeRectangle, keep this element
			// name.
			XmlIdentifier = "Rectangle";
			ReportItemsContainer = new ReportItemsBase(Cardinality.Any, itemsToAdd);
		}
		public  List<ReportItem> ReportItems {
			get {
				return ReportItemsContainer.ReportItems;
			}
		}
		private PageBreakType? pPageBreak;
		private bool? pKeepTogether;
		private bool? pOmitBorderOnPageBreak;
		private Expression pPageName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public PageBreakType? PageBreak {
			get {
				return pPageBreak;
			}
			set {
				pPageBreak = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? KeepTogether {
			get {
				return pKeepTogether;
			}
			set {
				pKeepTogether = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? OmitBorderOnPageBreak {
			get {
				return pOmitBorderOnPageBreak;
			}
			set {
				pOmitBorderOnPageBreak = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression PageName {
			get {
				return pPageName;
			}
			set {
				pPageName = value;
			}
		}
		public override string DebugOutput {
			get {
				return ReportItemsContainer == null || ReportItemsContainer.ReportItems == null ? "" : String.Join(GeneralKeyBuilder.I("---"),ReportItemsContainer.ReportItems.Select(x  => x.DebugOutput));
			}
		}

		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "PageBreak", pPageBreak);
			Helpers.AddProperty(Cardinality.Optional, node, "KeepTogether", pKeepTogether);
			Helpers.AddProperty(Cardinality.Optional, node, "OmitBorderOnPageBreak", pOmitBorderOnPageBreak);
			Helpers.AddProperty(Cardinality.Optional, node, "PageName", pPageName);
			ReportItemsContainer.AddReportItemProperties(node);
		}
		internal override bool HasContent {
			get {
				// Among the rectangle's own settings, only PageBreak counts toward content.
				// KeepTogether, OmitBorderOnPageBreak or PageName set alone do not. The result is
				// cached in hasContent.
				return hasContent = hasContent || base.HasContent || pPageBreak.HasValue || ReportItemsContainer.HasContent;
			}
		}
		/// <summary>
		/// Reports only the children, ignoring the rectangle's own settings.
		/// </summary>
		public override  bool HasSubContent {
			get {
				return ReportItemsContainer.HasContent;
			}
		}
		public void AddReportItem(ReportItem item) {
			ReportItemsContainer.AddReportItem(item);
		}
		/// <summary>
		/// Passes the given top through to the container's overload.
		/// </summary>
		public void AddReportItem(ReportItem item, Size top) {
			ReportItemsContainer.AddReportItem(item, top);
		}
		public Size VerticalCursor {
			set {
				ReportItemsContainer.VerticalCursor = value;
			}
			get {
				return ReportItemsContainer.VerticalCursor;
			}
		}
		public Size Bottom {
			get {
				return ReportItemsContainer.Bottom;
			}
		}
		public void AdvanceLine() {
			ReportItemsContainer.AdvanceLine();
		}
	}
}
