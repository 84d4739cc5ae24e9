using System.Collections.Generic;
using System.Xml;
using Expression = Dalsavik.Libraries.RDL2010.Expression;

#pragma warning disable 1591	// No XML comment for public members

namespace Dalsavik.Libraries.RDL {
	/// <summary>
	/// C# class representing Sorting element.
	/// </summary>
	[System.ComponentModel.DesignerCategory(null)]
	public class Sorting
		: List<SortBy> {
		/// <summary>
		/// Default constructor
		/// </summary>
		public Sorting() {}

		/// <summary>
		/// Allow caller to simply specify a single expression to sort on
		/// </summary>
		/// <param name="Sort">
		/// Expression of the field to sort on; in ComparableFields sortby expression as a single
		/// element is treated as an ascending sort; if null, sort expression/direction is 
		/// expected to be specified later manually.
		/// </param>
		public Sorting(Expression Sort) {
			// A null direction means no Direction element is written, and the default ascending
			// order applies.
			Add(new SortBy(Sort, null));
		}
		/// <summary>
		/// Allow caller to specify fields and direction in one call.
		/// </summary>
		/// <param name="Sort">
		/// Expression that calculates the sortby value. May be null, in which case
		/// the assending setting will not have any meaning.
		/// </param>
		/// <param name="Assending">
		/// true for ascending sort; default is ascending; pass null to reuse the
		/// default assending; pass false for descending.
		/// </param>
		public Sorting(Expression Sort, bool? Assending) {
			Add(new SortBy(Sort, Assending));
		}
		public Sorting(params SortBy[] args)
			: base(args) {}
		public Sorting(IEnumerable<SortBy> args)
			: base(args) {}
	}

	/// <summary>
	/// C# class representing SortBy element.
	/// </summary>
	/// <remarks>
	/// This container class really exists to carry the values for sort expression
	/// and direction; it is a wrapper to isolate the notion of a sort; if we want
	/// to sort by another term, then we merely add allow the Sorting class to
	/// allow other terms besides SortBy to be added.
	/// </remarks>
	[System.ComponentModel.DesignerCategory(null)]
	public class SortBy
		: RdlBase {
		public SortBy() {}
		/// <summary>
		/// All-in one constructor
		/// </summary>
		/// <param name="Sort">
		/// Expression that calculates the sortby value. May be null, in which case
		/// the assending setting will not have any meaning.
		/// </param>
		/// <param name="Assending">
		/// true for ascending sort; default is ascending; pass null to reuse the
		/// default assending; pass false for descending.
		/// </param>
		public SortBy(Expression Sort, bool? Assending) {
			pSortExpression = Sort;
			pDirection = Assending;
			// Any SortBy built through this constructor counts as content, even when both
			// arguments are null.
			hasContent = true;
		}
		public Expression SortExpression {get {return pSortExpression;}set {hasContent = true;pSortExpression = value;}}
		/// <summary>
		/// Direction of the sort: for sorting in ascending order, set to true.
		/// To sort in descending order set to false.
		/// </summary>
		public bool? Direction {get {return pDirection;}set {hasContent = true;pDirection = value;}}

		protected override void AddProperties(XmlElement node) {
			// SortExpression is required. Whether a null expression is rejected depends on
			// Helpers.AddProperty.
			Helpers.AddProperty(Cardinality.Required, node, "SortExpression", SortExpression);
			if (Direction != null)
				Helpers.AddProperty(Cardinality.Optional, node, "Direction", Direction.Value ? "Ascending" : "Descending");
		}
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		internal override bool HasContent {get {
				hasContent = hasContent
					|| SortExpression != null
					|| Direction != null;
			return hasContent;}}

		private Expression pSortExpression;
		private bool? pDirection;
	}
}
