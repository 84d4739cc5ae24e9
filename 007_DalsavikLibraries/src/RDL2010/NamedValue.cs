/*
 * An abstract RDL node with a Name attribute and a required Value expression; it counts as having
 * content after the two-argument constructor runs or once either member is non-null.
 */
namespace Dalsavik.Libraries.RDL2010 {
	using System.Xml;

	/// <summary>
	/// Represents the RDL "AttributeValue" complex type with an interior "Value" node.
	/// </summary>
	public abstract class NamedValue : RdlBase {
		/// <summary>
		/// Once true, the flag stays true even if Name and Value are later set back to null.
		/// </summary>
		internal override bool HasContent { get { return hasContent = hasContent || this.Value != null || this.Name != null; } }
		public string Name { get; set; }
		public Expression Value { get; set; }
		protected override void AddProperties(XmlElement node) {
			Helpers.AddAttribute(node, "Name", Name);
			Helpers.AddVariantExpressionProperty(Cardinality.Required, node, "Value", Value);
		}
		protected NamedValue([Dalsavik.Libraries.Translation.Invariant] string name, Expression e)
			: base() {
			Name = name;
			Value = e;
			this.hasContent = true;
		}

		protected NamedValue()
			: base() {
		}
	}
}
