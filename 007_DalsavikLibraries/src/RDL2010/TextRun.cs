/*
 * Models a run of text inside a paragraph, and its value element, for XML output. A run holds a
 * label, style, actions, tooltip, markup type and a TextRunValue. The value wraps the expression
 * with an optional data type, evaluation mode and space-preserving flag, written as attributes on
 * a Value element whose text is the expression's RDL text. A run counts as content whenever it has
 * a value.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
namespace Dalsavik.Libraries.RDL2010 {
	[DebuggerDisplay("TextRun {DebugOutput}")]
	public class TextRun:RdlBase, IRdlStyle, IReportItemActions {
		private string pLabel;
		private Style pStyle;
		private ActionInfo pActionInfo;
		private Expression pToolTip;
		private TypedExpr<MarkupType> pMarkupType;
		private TextRunValue pValue;
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Optional, node, "Label", pLabel);
			Helpers.AddProperty(Cardinality.Required, node, pValue);
			// Fields rather than the lazy getters are passed, so a style or action info never read
			// or set is not created here.
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
			Helpers.AddProperty(Cardinality.Optional, node, pActionInfo);
			Helpers.AddStringExpressionProperty(Cardinality.Optional, node, "Tooltip", pToolTip);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "MarkupType", pMarkupType);
		}
		internal override bool HasContent {
			get {
				return hasContent =hasContent || base.HasContent || pValue!=null;
			}
		}

		public TextRun(Expression value, bool? preserveSpace=null)
			: base() {
			// The expression is always wrapped, so a run built here has a non-null value and
			// counts as content.
			pValue = new TextRunValue(value, preserveSpace);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string Label {
			get {
				return pLabel;
			}
			set {
				pLabel = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Style Style {
			get {
				if (pStyle == null)
					pStyle = new Style();
				return pStyle;
			}
			set {
				pStyle = value;
			}
		}
		public bool HasStyle {
			get {
				return pStyle != null;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ActionInfo ActionInfo {
			get {
				if (pActionInfo == null)
					pActionInfo = new ActionInfo();
				return pActionInfo;
			}
			set {
				pActionInfo = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression ToolTip {
			get {
				return pToolTip;
			}
			set {
				pToolTip = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TypedExpr<MarkupType> MarkupType {
			get {
				return pMarkupType;
			}
			set {
				pMarkupType = value;
			}
		}
		public string DebugOutput {
			get {
				return pValue == null ? "" :Expression.Quote(pValue.Value.ToString()) ;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public TextRunValue Value {
			get {
				return pValue;
			}
			set {
				pValue = value;
			}
		}
	}

	/// <summary>
	/// HasContent of the value element depends only on the expression, ignoring the hasContent
	/// flag.
	/// </summary>
	[DebuggerDisplay("{pValue}")]
	public class TextRunValue:RdlBase {
		private string pDataType;
		private EvaluationMode? pEvaluationMode;
		private bool? pPreserveSpacing;
		private Expression pValue;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string DataType {
			get {
				return pDataType;
			}
			set {
				pDataType = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public EvaluationMode? EvaluationMode {
			get {
				return pEvaluationMode;
			}
			set {
				pEvaluationMode = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? PreserveSpacing {
			get {
				return pPreserveSpacing;
			}
			set {
				pPreserveSpacing = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Value {
			get {
				return pValue;
			}
			set {
				pValue = value;
			}
		}
		protected override void AddProperties(XmlElement node) {
			if (pDataType != null)
				Helpers.AddAttribute(node, "DataType", pDataType);
			// Written only when set to something other than the enum's default member, so setting
			// that default writes nothing.
			if (pEvaluationMode.GetValueOrDefault() != default(EvaluationMode))
				Helpers.AddAttribute(node, "EvaluationMode", pEvaluationMode.ToString());
			// Only true adds xml:space preserve, and null or false add nothing.
			if (pPreserveSpacing.GetValueOrDefault())
				Helpers.AddAttribute(node, "xml:space", "preserve");
			// The expression's RDL text becomes the element's text content.
			Helpers.AddTextNode(node, pValue.RDLText);
		}
		internal override bool HasContent {
			get {
				return pValue != null;
			}
		}

		public TextRunValue(Expression v, bool? preserveSpace = null) : base() {
			// preserveSpace is turned into the xml:space attribute when the element is written.
			XmlIdentifier = "Value";
			pValue = v;
			pPreserveSpacing = preserveSpace;
		}

	}
}
