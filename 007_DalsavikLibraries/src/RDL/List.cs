/*
 * Models an RDL List data region that is also a container of report items. Adding items, the
 * vertical cursor, Bottom and AdvanceLine are delegated to a ReportItemsBase built in the
 * constructor. The List itself adds sorting, grouping and data-instance settings. AddProperties
 * writes the DataRegion properties first, then these settings, and the contained items last.
 * HasContent is true once any part, including the container, has data.
 */
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;
using Expression = Dalsavik.Libraries.RDL2010.Expression;
using Size = Dalsavik.Libraries.RDL2010.Size;

#pragma warning disable 1591	// No XML comment for public members

namespace Dalsavik.Libraries.RDL {
	public class List
		: DataRegion, IReportItems { 
		public List() : base() {
			// The container is created here and is readonly, so every IReportItems call forwards
			// to this same instance for the life of the List.
			ReportItemsContainer = new ReportItemsBase(Cardinality.Any);
		}
		public List<ReportItem> ReportItems { get {return ReportItemsContainer.ReportItems;} }
		/// <summary>
		/// Unlike Sorting, Grouping is not created when read and may stay null. In that case it is
		/// passed as an absent optional property.
		/// </summary>
		public Grouping Grouping { get {return pGrouping;} set {pGrouping = value;} }
		public Sorting Sorting { get {
				if (pSorting == null)
					pSorting = new Sorting();
				return pSorting;
			} set {
				pSorting = value;
			}
		}
		public Expression DataInstanceName { get {return pDataInstanceName;}
			// A name equal to "Item" is stored as null and therefore not written. A null value
			// clears the name.
			set {pDataInstanceName = value?.ToString() == Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("Item") ? null : value;} }
		public DataElementOutput? DataInstanceOutput { get {return pDataInstanceOutput;} set {pDataInstanceOutput = value;} }

		#region IReportItems Members
		public void AddReportItem(ReportItem item) {ReportItemsContainer.AddReportItem(item);}
		public void AddReportItem(ReportItem item, Size top) {ReportItemsContainer.AddReportItem(item, top);}
		public Size VerticalCursor {get {return ReportItemsContainer.VerticalCursor;} set {ReportItemsContainer.VerticalCursor = value;}}
		public Size Bottom {get {return ReportItemsContainer.Bottom;}}
		public void AdvanceLine() {ReportItemsContainer.AdvanceLine();}
		#endregion //IReportItems

		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddNestedProperties(Cardinality.Optional, node, "Sorting", pSorting);
			Helpers.AddProperty(Cardinality.Optional, node, pGrouping);
			Helpers.AddProperty(Cardinality.Optional, node, "DataInstanceName", pDataInstanceName);
			Helpers.AddProperty(Cardinality.Optional, node, "DataInstanceOutput", pDataInstanceOutput);
			ReportItemsContainer.AddReportItemProperties(node);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		internal override bool HasContent {get {
				hasContent = hasContent
					|| base.HasContent
					|| RdlBase.IsUsed(pSorting)
					|| RdlBase.IsUsed(pGrouping)
					|| pDataInstanceName != null
					|| pDataInstanceOutput != null
					|| ReportItemsContainer.HasContent;
			return hasContent;}}
		
		private readonly ReportItemsBase ReportItemsContainer;
		private Grouping pGrouping;
		private Sorting pSorting;
		private Expression pDataInstanceName;
		private DataElementOutput? pDataInstanceOutput;
	}
}
