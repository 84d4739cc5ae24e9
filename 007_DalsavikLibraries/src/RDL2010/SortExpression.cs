using System.Diagnostics;

namespace Dalsavik.Libraries.RDL2010 {
	/// <summary>
	/// A SortExpression defines how a group or data region sorts it rows.
	/// </summary>

	[DebuggerDisplay("SortExpression {DebugOutput} ")]
	public class SortExpression : RdlBase {
		/// <summary>
		/// Value is written as required even when it is null.
		/// </summary>
		protected override void AddProperties(System.Xml.XmlElement node) {
			Helpers.AddProperty(Cardinality.Required, node, "Value", Value);
			Helpers.AddProperty(Cardinality.Optional, node, "Direction", Direction);
		}
		internal override bool HasContent {
			get {
				// This is recomputed on every read and is not sticky. A sort with neither a value
				// nor a direction counts as empty.
				return hasContent = Value != null || Direction != null;
			}
		}
		/// <summary>
		/// Creates a sortexpression with the given data and direction.
		/// </summary>
		public SortExpression(Expression value, SortDirection? direction = null) {
			Value = value;
			Direction = direction;
		}

		public Expression Value { get; set; }
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public SortDirection? Direction { get; set; }
	}
}
