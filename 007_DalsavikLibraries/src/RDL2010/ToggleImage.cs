/*
 * Holds a toggle image's initial state as a boolean expression, written as a required InitialState
 * element. Setting it marks the object as having content, though the constructor alone does not.
 */
using System.Diagnostics;
using System.Xml;
using Dalsavik.Libraries;
namespace Dalsavik.Libraries.RDL2010 {
	public class ToggleImage: RdlBase {
		private BoolExpr pInitialState;


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BoolExpr InitialState {
			get {
				return pInitialState;
			}
			set {
				hasContent = true;
				pInitialState = value;
			}
		}
		protected override void AddProperties(XmlElement node) {
			Helpers.AddBoolExpressionProperty(Cardinality.Required, node, "InitialState", InitialState);
		}

		public ToggleImage() : base() {
		}
	}
}
