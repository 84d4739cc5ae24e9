/*
 * Abstract base for RDL report items. It holds position and size, style, z-order, visibility,
 * action, labels and data-output settings, and writes them after the inherited Name attribute.
 * Style, Visibility and Action are created on first read, so callers can set their members without
 * null checks. The remaining values stay null until they are assigned and are passed to Helpers as
 * optional properties. HasContent latches true once one of its checked values is found set.
 */
using System.Xml;
using Expression = Dalsavik.Libraries.RDL2010.Expression;
using Size = Dalsavik.Libraries.RDL2010.Size;

#pragma warning disable 1591	// No XML comment for public members

namespace Dalsavik.Libraries.RDL {
	/// <summary>
	/// C# class representing ReportItem element.
	/// </summary>
	public abstract class ReportItem
		: NamedElement {
		/// <summary>
		/// The parameterless constructor leaves the name null, so the NamedElement getter generates
		/// one from the XML identifier and a counter on first use.
		/// </summary>
		protected ReportItem() {}

		/// <summary>
		/// The sizes are nullable so an unset value stays distinct from zero, and HasContent counts
		/// only those that were assigned.
		/// </summary>
		public Size? Top {get {return pTop;} set {pTop = value;}}
		public Size? Left {get {return pLeft;} set {pLeft = value;}}
		public Size? Height {get {return pHeight;} set {pHeight = value;}}
		public Size? Width {get {return pWidth;} set {pWidth = value;}}
		public Style Style {get {
				if (pStyle == null)
					pStyle = new Style();
				return pStyle;
			} set {
				pStyle = value;
			}
		}
		/// <summary>
		/// This checks the field rather than the Style getter, which would create an empty Style
		/// and make the result always true.
		/// </summary>
		public bool HasStyle {get {return pStyle != null;}}
		public int? ZIndex {get {return pZIndex;} set {pZIndex = value;}}
		public Visibility Visibility {get {
				if (pVisibility == null)
					pVisibility = new Visibility();
				return pVisibility;
			}
		}
		public Action Action {get {
				if (pAction == null)
					pAction = new Action();
				return pAction;
			}
		}
		public Expression Label {get {return pLabel;} set {pLabel = value;}}
		public Expression BookMark {get {return pBookMark;} set {pBookMark = value;}}
		public Expression ToolTip {get {return pToolTip;} set {pToolTip = value;}}
		public Expression DataElementName {get {return pDataElementName;} set {pDataElementName = value;}}
		public DataElementOutput? DataElementOutput {get {return pDataElementOutput;} set {pDataElementOutput = value;}}
		public DataRegion RepeatWith {get {return pRepeatWith;} set {pRepeatWith = value;}}
		public string LinkToChild {get {return pLinkToChild;} set {pLinkToChild = value;}}

		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
			Helpers.AddProperty(Cardinality.Optional, node, "ZIndex", ZIndex);
			// The order of these calls sets the order of the child elements. Top and Height come
			// before Left and Width here, not in declaration order.
			Helpers.AddProperty(Cardinality.Optional, node, "Top", pTop);
			Helpers.AddProperty(Cardinality.Optional, node, "Height", pHeight);
			Helpers.AddProperty(Cardinality.Optional, node, "Left", pLeft);
			Helpers.AddProperty(Cardinality.Optional, node, "Width", pWidth);
			Helpers.AddProperty(Cardinality.Optional, node, pVisibility);
			Helpers.AddProperty(Cardinality.Optional, node, pAction);
			Helpers.AddProperty(Cardinality.Optional, node, "ToolTip", pToolTip);
			Helpers.AddProperty(Cardinality.Optional, node, "Label", pLabel);
			Helpers.AddProperty(Cardinality.Optional, node, "LinkToChild", pLinkToChild);
			Helpers.AddProperty(Cardinality.Optional, node, "BookMark", pBookMark);
			Helpers.AddProperty(Cardinality.Optional, node, "RepeatWith", pRepeatWith);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementName", pDataElementName);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementOutput", pDataElementOutput);
		}

		/// <summary>
		/// Style and Visibility are checked with IsUsed, which asks the object's own HasContent
		/// instead of testing for null, so merely reading their getters is not counted as content.
		/// </summary>
		internal override bool HasContent {get {
				hasContent = hasContent
					|| base.HasContent
					|| RdlBase.IsUsed(pStyle)
					|| pZIndex != null
					|| pTop != null
					|| pHeight != null
					|| pLeft != null
					|| pWidth != null
					|| RdlBase.IsUsed(pVisibility)
					|| pToolTip != null
					|| pLabel != null
					|| pLinkToChild != null
					|| pBookMark != null
					|| pRepeatWith != null
					|| pDataElementName != null
					|| pDataElementOutput != null;
			return hasContent;}}

		private Size? pTop;
		private Size? pLeft;
		private Size? pHeight;
		private Size? pWidth;
		private Style pStyle;
		private int? pZIndex;
		private Visibility pVisibility;
		private Action pAction;
		private Expression pLabel;
		private Expression pBookMark;
		private Expression pToolTip;
		private Expression pDataElementName;
		private DataElementOutput? pDataElementOutput;
		private DataRegion pRepeatWith;
		private string pLinkToChild;
	}
}
