using System.Diagnostics;
using System.Xml;

namespace Dalsavik.Libraries.RDL2010 {
	/// <summary>
	/// Variable declaration within a Filter
	/// </summary>
	public class Variable : NamedElement{
		/// <summary>
		/// Contained properties
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			// Value is Required, so a variable always writes a Value element.
			Helpers.AddProperty(Cardinality.Required, node, "Value", Value);
			Helpers.AddProperty(Cardinality.Optional, node, "Writable", Writable);
		}
		internal override bool HasContent {
			get {
				// A null Value and no Writable still count as content when the name-based base
				// reports content.
				hasContent |= base.HasContent || Value != null || Writable.HasValue;
				return hasContent;
			}
		}

		/// <summary>
		/// Explicit constructor
		/// </summary>
		/// <param name="name">Required name</param>
		/// <param name="v">Expressions to calculate the value</param>
		public Variable([Dalsavik.Libraries.Translation.Invariant] string name, Expression v) : base(name) {
			// The field is set directly, bypassing the setter, so hasContent is forced to true
			// here; this constructor marks the variable as content even when v is null.
			this.pValue = v;
			this.hasContent = true;
		}

		/// <summary>
		/// Default Constructor
		/// </summary>
		public Variable() {}
		
		private Expression pValue; // Required
		/// <summary>
		/// Required expression used to evaluate the value of the variable
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Value { 
			get { 
				return this.pValue; 
			}
			set { 
				this.pValue = value; 
			}
		}
		private bool? pWritable;
		/// <summary>
		/// Optional property to indicate variable is allowed to be modified by the report
		/// default = false
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? Writable { 
			get { 
				return this.pWritable; 
			}
			set { 
				this.pWritable = value; 
			}
		}

	}
}
