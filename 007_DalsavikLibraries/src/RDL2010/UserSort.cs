/*
 * Describes an interactive sort: the expression sorted on, plus optional scopes for evaluating it
 * and for the sort target. The expression is written as required and the two scopes as optional.
 */
using System.Xml;
using System.Diagnostics;
namespace Dalsavik.Libraries.RDL2010 {
	public class UserSort : RdlBase {
		private Expression pSortExpression;
		private IScope pSortExpressionScope;
		private IScope pSortTarget;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression SortExpression {
			get {
				return pSortExpression;
			}
			set {
				hasContent = true;
				pSortExpression = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public IScope SortExpressionScope {
			get {
				return pSortExpressionScope;
			}
			set {
				hasContent = true;
				pSortExpressionScope = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public IScope SortTarget {
			get {
				return pSortTarget;
			}
			set {
				hasContent = true;
				pSortTarget = value;
			}
		}
		protected override void AddProperties(XmlElement node) {
			Helpers.AddVariantExpressionProperty(Cardinality.Required, node, "SortExpression", pSortExpression);
			Helpers.AddProperty(Cardinality.Optional, node, "SortExpressionScope", pSortExpressionScope);
			Helpers.AddProperty(Cardinality.Optional, node, "SortTarget", pSortTarget);
		}
		/// <summary>
		/// Fills the fields directly, so unlike the setters this does not mark content. Every
		/// argument may be left null.
		/// </summary>
		public UserSort(Expression SortExpression = null, IScope Scope = null, IScope SortTarget = null)
			: base() {
			pSortExpression = SortExpression;
			pSortExpressionScope = Scope;
			pSortTarget = SortTarget;
		}
	}
}
