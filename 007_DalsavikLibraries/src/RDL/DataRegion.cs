using System.Xml;
using Expression = Dalsavik.Libraries.RDL2010.Expression;

#pragma warning disable 1591	// No XML comment for public members

namespace Dalsavik.Libraries.RDL {
	/// <summary>
	/// C# class representing DataRegion element.
	/// </summary>
	public abstract class DataRegion
		: ReportItem, IScope {
		public DataRegion()  {}
		/// <summary>
		/// Return the DataSet from the pDataSetName; if pDataSetName is null, create
		/// a new one and assign it to pDataSetName.
		/// </summary>
		public DataSet DataSet {get {
				// Reading DataSet creates one if none exists. From then on HasContent is true and
				// DataSetName is written.
				if (pDataSetName == null)
					pDataSetName = new DataSet();
				return pDataSetName;
			} set {
				pDataSetName = value;
			}
		}
		/// <summary>
		/// Indicates whether a page break occurs before the beginning of the report item. (Optional)
		/// </summary>
		public bool? PageBreakAtStart {get {return pPageBreakAtStart;} set {pPageBreakAtStart = value;}}
		/// <summary>
		/// Indicates whether a page break occurs after the end of the item. (Optional)
		/// </summary>
		public bool? PageBreakAtEnd {get {return pPageBreakAtEnd;} set {pPageBreakAtEnd = value;}}
		/// <summary>
		/// Indicates whether processors should try to keep all the items on a page if possible. (Optional)
		/// </summary>
		public bool? KeepTogether {get {return pKeepTogether;} set {pKeepTogether = value;}}
		/// <summary>
		/// Creates expressions for NoRows properties. (Optional)
		/// </summary>
		public Expression NoRows {get {return pNoRows;} set {pNoRows = value;}}
		/// <summary>
		/// Returns the Filters list, creating it if it is null. This class
		/// contains a list of Filter objects, each listing an expression
		/// to operate on, and a list of expressions to compare against.
		/// </summary>
		public Filters Filters {get {
			if (pFilters == null)
				pFilters = new Filters();
			return pFilters;
		}}
		/// <summary>
		/// XML-map this objects data to the incoming parent node.
		/// </summary>
		/// <param name="node">Parent node to map the report data to.</param>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			// The field is the DataSet object, but it is written under the element name
			// DataSetName.
			Helpers.AddProperty(Cardinality.Optional, node, "DataSetName", pDataSetName);
			Helpers.AddProperty(Cardinality.Optional, node, "PageBreakAtStart", pPageBreakAtStart);
			Helpers.AddProperty(Cardinality.Optional, node, "PageBreakAtEnd", pPageBreakAtEnd);
			Helpers.AddProperty(Cardinality.Optional, node, "KeepTogether", pKeepTogether);
			Helpers.AddProperty(Cardinality.Optional, node, "NoRows", pNoRows);
			// An empty or missing Filters list is allowed, so a Filters property that was only
			// read adds no required output.
			Helpers.AddNestedProperties(Cardinality.Any, node, "Filters", pFilters);
		}

		internal override bool HasContent {get {
				hasContent = hasContent
					|| base.HasContent
					|| pDataSetName != null
					|| pPageBreakAtStart != null
					|| pPageBreakAtEnd != null
					|| pKeepTogether != null
					|| pNoRows != null
					|| RdlBase.IsUsed(pFilters);
			return hasContent;}}

		private DataSet pDataSetName;
		private bool? pPageBreakAtStart;
		private bool? pPageBreakAtEnd;
		private bool? pKeepTogether;
		private Expression pNoRows;
		private Filters pFilters;
	}
}
