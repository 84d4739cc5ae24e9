/*
 * Models an RDL Grouping, a named element that holds an ordered list of group expressions plus an
 * optional label, page-break flags and filters, and writes them into an XML node. Both
 * constructors and GroupBy append to the same list. AddProperties emits the inherited Name
 * attribute first, then each optional property, the expression list and the filters. HasContent
 * latches true once any of these holds data, so clearing a value later does not make it false
 * again.
 */
using System.Collections.Generic;
using System.Xml;
using Expression = Dalsavik.Libraries.RDL2010.Expression;

#pragma warning disable 1591	// No XML comment for public members

namespace Dalsavik.Libraries.RDL {
	/// <summary>
	/// C# class representing Grouping element.
	/// </summary>
	public class Grouping
		: NamedElement, IScope {
		/// <summary>
		/// A call with no arguments binds here with an empty array and leaves the expression list
		/// empty, which is what new Grouping() in GroupingBase relies on.
		/// </summary>
		public Grouping(params Expression[] expressions) : base() {
			foreach (Expression expr in expressions)
				this.GroupExpressions.Add(expr);
		}
		public Grouping(IEnumerable<Expression> expressions)
			: base() {
			foreach (Expression expr in expressions)
				this.GroupExpressions.Add(expr);
		}
		public Expression Label {get {return pLabel;} set {pLabel = value;}}
		public bool? PageBreakAtStart {get {return pPageBreakAtStart;} set {pPageBreakAtStart = value;}}
		public bool? PageBreakAtEnd {get {return pPageBreakAtEnd;} set {pPageBreakAtEnd = value;}}
		public List<Expression> GroupExpressions {get {return pGroupExpressions;}}
		/// <summary>
		/// The list is created on first read, but HasContent still treats an empty list as unused
		/// because IsUsed checks Count.
		/// </summary>
		public Filters Filters {get {
			if (pFilters == null)
				pFilters = new Filters();
			return pFilters;}}

		/// <summary>
		/// Add to the list of GroupExpressions
		/// </summary>
		/// <param name="GroupExpressions">
		/// List of expressions.
		/// </param>
		public void GroupBy(params Expression[] GroupExpressions) {
			foreach (Expression expression in GroupExpressions)
				pGroupExpressions.Add(expression);
		}
			
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "Label", pLabel);
			Helpers.AddProperty(Cardinality.Optional, node, "PageBreakAtStart", pPageBreakAtStart);
			Helpers.AddProperty(Cardinality.Optional, node, "PageBreakAtEnd", pPageBreakAtEnd);
			// Multiple is the cardinality used for the expression list, with GroupExpression as
			// the element name for each entry.
			Helpers.AddNestedProperties(Cardinality.Multiple, node, "GroupExpressions", "GroupExpression", pGroupExpressions);
			Helpers.AddNestedProperties(Cardinality.Optional, node, "Filters", pFilters);
		}

		internal override bool HasContent {get {
				hasContent = hasContent
					|| base.HasContent
					|| pLabel != null
					|| pPageBreakAtStart != null
					|| pPageBreakAtEnd != null
					|| RdlBase.IsUsed(pGroupExpressions)
					|| RdlBase.IsUsed(pFilters);
			return hasContent;}}

		private Expression pLabel;
		private bool? pPageBreakAtStart;
		private bool? pPageBreakAtEnd;
		/// <summary>
		/// The initializer runs before any constructor body, so the constructors can append at once
		/// and GroupExpressions never returns null.
		/// </summary>
		private List<Expression> pGroupExpressions= new List<Expression>();
		private Filters pFilters;
	}
}
