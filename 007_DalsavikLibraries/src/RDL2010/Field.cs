using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDL2010 {
	/// <summary>
	/// Describes one query field and its data field and group variable values.
	/// </summary>

	public class Field : NamedElement {
		/// <summary>
		/// Value is written as a variant expression after DataField.
		/// </summary>
		protected override void AddProperties(System.Xml.XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "DataField", pDataField);
			Helpers.AddVariantExpressionProperty(Cardinality.Optional, node, "Value", pValue);
		}
		/// <summary>
		/// The data field defaults to the field name through the one-argument constructor, so
		/// Field("Amount") maps to the source column "Amount".
		/// </summary>
		public Field([Invariant]string fName, [Invariant]string dataFieldName): base(fName) {
			pDataField = dataFieldName;
		}
		public Field([Invariant]string fName): this(fName, fName) { }
		public Field([Invariant]string fName, Expression value) : this(fName) {
			pValue = value;
		}
		public Field() { }

		/// <summary>
		/// provide the underlying DataSource field name for report retrieval.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public string DataField {
			get { return pDataField; }
			// Assigning any value, even null, marks the field as having content.
			set { hasContent = true; pDataField = value; }
		}

		/// <summary>
		/// This is ignored for Detail rows
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		public Expression Value {
			get { return pValue; }
			set { hasContent = true; pValue = value; }
		}
		private string pDataField;
		private Expression pValue;
	}
}
