/*
 * Describes a grouping of rows in a Tablix: its group-by expressions, document map label, page
 * break, filters, variables and data-element settings, which AddProperties writes as XML
 * properties. GroupBy collects the group expressions and skips any that are already present, and
 * both labelled constructors go through it. A detail group has no expressions, so it gets its
 * content flag from NewDetailRowGroup or GroupByIndividualRecord instead. Filters and Variables
 * are created the first time they are read.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Dalsavik.Libraries.RDL2010 {
	/// <summary>
	/// A Group defines grouping rows in a Tablix.  Rows refer to a group by name.
	/// </summary>
	/// <remarks>
	/// A group that contains detail rows in a Tablix has no name and is 
	/// not defined in a report by itself, which leads to difficult 
	/// inconsistencies in a Tablix.  To correct this, there are functions to build
	/// them automatically.
	/// </remarks>

	[DebuggerDisplay("Group { DebugOutput } ")]
	public class Group : NamedElement, IScope {
		protected override void AddProperties(System.Xml.XmlElement node) {
			base.AddProperties(node);
			Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "DocumentMapLabel", pDocumentMapLabel);
			// This overload takes an inner element name, so each list item is written as a
			// GroupExpression child of GroupExpressions.
			Helpers.AddNestedProperties(Cardinality.Any, node, "GroupExpressions", "GroupExpression", pGroupExpressions);
			Helpers.AddProperty(Cardinality.Optional, node, pPageBreak);
			Helpers.AddNestedProperties(Cardinality.Any, node, "Filters", pFilters);
			Helpers.AddVariantExpressionProperty(Cardinality.Optional, node, "Parent", pParent);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementName", pDataElementName);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementOutput", pDataElementOutput);
			Helpers.AddNestedProperties(Cardinality.Any, node, "Variables", pVariables);
			Helpers.AddProperty(Cardinality.Optional, node, "DomainScope", pDomainScope);
			Helpers.AddProperty(Cardinality.Optional, node, "PageName", pPageName);
		}

		internal override bool HasContent {
			get {
				// The assignment latches the flag, so once any checked field has been set, later
				// reads stay true even if that field is cleared. Parent and Variables are not
				// checked.
				return hasContent = hasContent || base.HasContent || pDocumentMapLabel != null || pPageBreak != null || RdlBase.IsUsed(pGroupExpressions)
				 || RdlBase.IsUsed(pFilters) || pDataElementName != null || pDataElementOutput != null || pPageName != null || pDomainScope != null;
			}
		}

		public Group() { }

		/// <summary>
		/// Nothing else marks a nameless group with no expressions as having content, so the flag
		/// is forced here to produce a detail-row group.
		/// </summary>
		public static Group NewDetailRowGroup() {
			var result = new Group();
			result.hasContent = true;
			return result;
		}

		/// <summary>
		/// If no groupby expressions are passed, pGroupExpressions stays null because GroupBy
		/// returns early on an empty sequence. The label is set either way.
		/// </summary>
		public Group(Expression label, params Expression[] groupby) {
			this.GroupBy(groupby);
			DocumentMapLabel = label;
		}

		public Group(Expression label, IEnumerable<Expression> groupby) {
			GroupBy(groupby);
			DocumentMapLabel = label;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression DocumentMapLabel {
			get { return pDocumentMapLabel; }
			set { pDocumentMapLabel = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public PageBreak PageBreak {
			get { return pPageBreak; }
			set { pPageBreak = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<Expression> GroupExpressions {
			get { return pGroupExpressions; }
			set { pGroupExpressions = value; }
		}

		public bool HasExpressions {
			get {
				return pGroupExpressions != null && pGroupExpressions.Count > 0;
			}
		}

		/// <summary>
		/// There is no setter, so callers add filters to the list this getter creates on first use.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<Filter> Filters {
			get {
				if (pFilters == null) {
					pFilters = new List<Filter>();
				}
				return pFilters;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Parent {
			get { return pParent; }
			set { pParent = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string DataElementName {
			get { return pDataElementName; }
			set { pDataElementName = value; }
		}

		/// <summary>
		/// Appends each expression not already in the list, comparing with Equals. For example,
		/// GroupBy(a, b) followed by GroupBy(b, c) leaves [a, b, c]. An empty argument returns
		/// before the list is created, so HasExpressions stays false.
		/// </summary>
		public void GroupBy(IEnumerable<Expression> GroupExpressions) {
			if (GroupExpressions.Count() == 0) {
				return;
			}
			if (pGroupExpressions == null) {
				pGroupExpressions = new List<Expression>();
			}
			foreach (var e in GroupExpressions) {
				// Repeats within one call are dropped too, because items added earlier in this
				// loop are already in the list.
				if (!pGroupExpressions.Any(ge => e.Equals(ge))) {
					pGroupExpressions.Add(e);
				}
			}
		}
		/// <summary>
		/// The cast selects the IEnumerable overload; without it, the call would bind to this
		/// params overload and recurse.
		/// </summary>
		public void GroupBy(params Expression[] GroupExpressions) {
			GroupBy((IEnumerable<Expression>)GroupExpressions);
		}

		/// <summary>
		/// Only sets hasContent and adds no expression, which gives the same detail group that
		/// NewDetailRowGroup builds.
		/// </summary>
		public void GroupByIndividualRecord() {
			hasContent = true;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Variables Variables {
			get {
				if (pVariables == null) {
					pVariables = new Variables();
				}
				return pVariables;
			}
			set {
				pVariables = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DataElementOutput? DataElementOutput {
			get {
				return pDataElementOutput;
			}
			set {
				pDataElementOutput = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression DomainScope {
			get {
				return pDomainScope;
			}
			set {
				pDomainScope = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string PageName {
			get {
				return pPageName;
			}
			set {
				pPageName = value;
			}
		}

		private Expression pDocumentMapLabel;
		private PageBreak pPageBreak;
		private List<Expression> pGroupExpressions;
		private List<Filter> pFilters;
		private Expression pParent;
		private string pDataElementName;
		private Variables pVariables;
		private DataElementOutput? pDataElementOutput;
		private Expression pDomainScope;
		private string pPageName;
	}
}
