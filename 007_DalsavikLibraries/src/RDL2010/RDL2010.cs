/*
 * Builds RDL 2010 report-definition objects that write themselves out as XML. TimeSpanExpr
 * computes arithmetic on constant operands at once and otherwise emits formatted expression text.
 * Filter, the page sections, Body and Page all derive from RdlBase. RdlBase.ToXml creates an
 * element in the report namespace, named by XmlIdentifier, and calls the overriding AddProperties
 * to fill it. HasContent overrides OR in a stored flag, so once true it stays true.
 * ReportException and ReportExceptionContext carry keyed messages and the type of the object
 * involved.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml;
using Dalsavik.Libraries.Translation;
using System.Diagnostics;

namespace Dalsavik.Libraries.RDL2010 {
	#region Extended expression types
	/// <summary>
	/// Typed expression over a nullable TimeSpan. Each operator either computes a constant result
	/// or builds parenthesized expression text from its operands.
	/// </summary>
	public class TimeSpanExpr : TypedExpr<TimeSpan?> {
		public TimeSpanExpr() {
		}
		public TimeSpanExpr(TimeSpan v)
			: base(v) {
			// Only the constant-value constructor clears needQuoting. The format-string
			// constructor keeps whatever the base sets.
			needQuoting = false;
		}

		public TimeSpanExpr([Invariant] string f, params object[] args)
			: base(f, args) {
		}

		/// <summary>
		/// A constant left operand is added now: 1:00:00 + 0:30:00 gives a constant 1:30:00.
		/// Otherwise the text " (left + right)" is built from left.Local, with the raw TimeSpan
		/// inserted as the right operand.
		/// </summary>
		public static TimeSpanExpr operator +(TimeSpanExpr left, TimeSpan right) {
			if (left.IsConstant) {
				return new TimeSpanExpr(left.TypedValue.Value + right);
			} else {
				return new TimeSpanExpr(" ({0} {1} {2})", left.Local, "+", right);
			}
		}

		public static TimeSpanExpr operator +(TimeSpan left, TimeSpanExpr right) {
			if (right.IsConstant) {
				return new TimeSpanExpr(left + right.TypedValue.Value);
			} else {
				return new TimeSpanExpr(" ({0} {1} {2})", left, "+", right.Local);
			}
		}

		/// <summary>
		/// The result is computed now only when both sides are constant. If either side is an
		/// expression, both are written as text through Local.
		/// </summary>
		public static TimeSpanExpr operator +(TimeSpanExpr left, TimeSpanExpr right) {
			if (right.IsConstant && left.IsConstant) {
				return new TimeSpanExpr(left.TypedValue.Value + right.TypedValue.Value);
			} else {
				return new TimeSpanExpr(" ({0} {1} {2})", left.Local, "+", right.Local);
			}
		}

		public static TimeSpanExpr operator -(TimeSpanExpr left, TimeSpan right) {
			if (left.IsConstant) {
				return new TimeSpanExpr(left.TypedValue.Value - right);
			} else {
				return new TimeSpanExpr(" ({0} {1} {2})", left.Local, "-", right);
			}
		}

		public static TimeSpanExpr operator -(TimeSpan left, TimeSpanExpr right) {
			if (right.IsConstant) {
				return new TimeSpanExpr(left - right.TypedValue.Value);
			} else {
				return new TimeSpanExpr(" ({0} {1} {2})", left, "-", right.Local);
			}
		}

		public static TimeSpanExpr operator -(TimeSpanExpr left, TimeSpanExpr right) {
			if (right.IsConstant && left.IsConstant) {
				return new TimeSpanExpr(left.TypedValue.Value - right.TypedValue.Value);
			} else {
				return new TimeSpanExpr(" ({0} {1} {2})", left.Local, "-", right.Local);
			}
		}

		/// <summary>
		/// In the non-constant case the unary form formats the operand itself, not its Local.
		/// </summary>
		public static TimeSpanExpr operator -(TimeSpanExpr left) {
			if (left.IsConstant) {
				return new TimeSpanExpr(-left.TypedValue.Value);
			} else {
				return new TimeSpanExpr(" ({0} {1})", "-", left);
			}
		}

		/// <summary>
		/// A constant 1:30:00 yields the constant 90.0. An expression yields its parenthesized text
		/// followed by ".TotalMinutes".
		/// </summary>
		public DoubleExpr TotalMinutes {
			get {
				if (IsConstant) {
					return new DoubleExpr(TypedValue.Value.TotalMinutes);
				} else {
					return new DoubleExpr(" ({0}).TotalMinutes", this);
				}
			}
		}

		public static implicit operator TimeSpanExpr(TimeSpan e) {
			return new TimeSpanExpr(e);
		}

		/// <summary>
		/// Report parameters become expressions through Expression.Parameter, so they are never
		/// treated as constants.
		/// </summary>
		public static implicit operator TimeSpanExpr(ReportParameter<TimeSpan> e) {
			return Expression.Parameter(e);
		}

		/// <summary>
		/// Relies on the implicit TimeSpan conversion above, so the zero value is a constant
		/// expression.
		/// </summary>
		protected override Expression Zero {
			get {
				return TimeSpan.Zero;
			}
		}
		#endregion Extended expression types

		/// <summary>
		/// Comparisons are never computed, even for two constants. They always produce BoolExpr
		/// text, using left.Local and passing the right operand unchanged.
		/// </summary>
		public static BoolExpr operator <(TimeSpanExpr left, TimeSpanExpr right) {
			return new BoolExpr(" ({0} {1} {2})", left.Local, "<", right);
		}

		public static BoolExpr operator >(TimeSpanExpr left, TimeSpanExpr right) {
			return new BoolExpr(" ({0} {1} {2})", left.Local, ">", right);
		}

		public static BoolExpr operator <=(TimeSpanExpr left, TimeSpanExpr right) {
			return new BoolExpr(" ({0} {1} {2})", left.Local, "<=", right);
		}

		public static BoolExpr operator >=(TimeSpanExpr left, TimeSpanExpr right) {
			return new BoolExpr(" ({0} {1} {2})", left.Local, ">=", right);
		}

	}

	/// <summary>
	/// The debugger shows only the first filter value, followed by an ellipsis.
	/// </summary>
	[DebuggerDisplay("Filter { pFilterExpression } {pOperator} {pFilterValues[0]}... ")]
	public class Filter : RdlBase {
		// Applies individually to each member of a List in a Tablix and to data set values in a Chart.
		protected override void AddProperties(XmlElement node) {
			// Writes FilterExpression, Operator and a FilterValues container in that order. The
			// operator decides which values go into the container. Between writes the first two
			// values and returns. In writes every value and returns. All other operators fall
			// through and write only the first value, so any extra values are dropped.
			Helpers.AddVariantExpressionProperty(Cardinality.Required, node, "FilterExpression", pFilterExpression);
			Helpers.AddProperty(Cardinality.Required, node, "Operator", pOperator);
			XmlNode thevalues = Helpers.newchild(node, "FilterValues");
			switch (pOperator) {
			case Relation.TopN:
			case Relation.BottomN:
				CheckFilterValueCount(1);
				break;
			case Relation.TopPercent:
			case Relation.BottomPercent:
				CheckFilterValueCount(1);
				break;
			case Relation.Between:
				CheckFilterValueCount(2);
				Helpers.AddVariantExpressionProperty(Cardinality.Required, thevalues, "FilterValue", pFilterValues[0]);
				Helpers.AddVariantExpressionProperty(Cardinality.Required, thevalues, "FilterValue", pFilterValues[1]);
				return;
			case Relation.In:
				foreach (Expression fv in pFilterValues) {
					Helpers.AddVariantExpressionProperty(Cardinality.Required, thevalues, "FilterValue", fv);
				}
				return;
			case Relation.Like:
				CheckFilterValueCount(1);
				break;
			default:
				CheckFilterValueCount(1);
				break;
			}
			Helpers.AddVariantExpressionProperty(Cardinality.Required, thevalues, "FilterValue", pFilterValues[0]);
		}

		void CheckFilterValueCount(int needCount) {
		}

		internal override bool HasContent {
			get {
				// A filter counts as having content once it has an expression or a non-empty value
				// list. Setting the operator alone does not count.
				hasContent = hasContent || pFilterExpression != null || IsUsed(pFilterValues);
				return hasContent;
			}
		}
		/// <summary>
		/// The params array is copied into a new list. For example, Filter(expr, Relation.Between,
		/// lo, hi) gives FilterValues [lo, hi].
		/// </summary>
		public Filter(Expression FilterExpression, Relation Operator, params Expression[] ComparedAgainst) {
			this.FilterExpression = FilterExpression;
			this.Operator = Operator;
			FilterValues = new List<Expression>();
			FilterValues.AddRange(ComparedAgainst);
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression FilterExpression {
			get {
				return pFilterExpression;
			}
			set {
				pFilterExpression = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Relation Operator {
			get {
				return pOperator;
			}
			set {
				pOperator = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<Expression> FilterValues {
			get {
				return pFilterValues;
			}
			set {
				pFilterValues = value;
			}
		}
		#region Instance data
		Expression pFilterExpression;
		Relation pOperator;
		List<Expression> pFilterValues;
		#endregion Instance data
	}

	/// <summary>
	/// Adds an optional Style element after the base item properties.
	/// </summary>
	public abstract class ReportZoneStyle : ReportItemsBase, IRdlStyle {
		#region Properties

		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, pStyle);
		}
		internal override bool HasContent {
			get {
				hasContent = hasContent || base.HasContent || IsUsed(pStyle);
				return hasContent;
			}
		}

		/// <summary>
		/// The first read creates an empty Style, so the getter never returns null. HasContent goes
		/// through IsUsed, so a style that was read but never filled in does not count.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Style Style {
			get {
				if (pStyle == null) {
					pStyle = new Style();
				}
				return pStyle;
			}
			set {
				pStyle = value;
			}
		}
		#endregion Properties

		#region instance data
		Style pStyle;
		#endregion instance data
		protected ReportZoneStyle()
			: base(Cardinality.Any) {
		}
	}

	// The PageHeader and PageFooter elements contain only the items shown in the header or footer for a given page, and is not used
	// for non-zone elements. The separately-named classes are to aid Report.GenerateReport in determining which pieces of the zone
	// are present.
	public class PageSection : ReportItemsBase {
		#region Properties
		/// <summary>
		/// Height is always written as required. The three print flags are optional.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Required, node, "Height", Height);
			Helpers.AddProperty(Cardinality.Optional, node, "PrintOnFirstPage", pPrintOnFirstPage);
			Helpers.AddProperty(Cardinality.Optional, node, "PrintOnLastPage", pPrintOnLastPage);
			Helpers.AddProperty(Cardinality.Optional, node, "PrintBetweenSections", pPrintBetweenSections);
		}

		public bool? PrintOnFirstPage {
			get {
				return pPrintOnFirstPage;
			}
			set {
				pPrintOnFirstPage = value;
			}
		}

		public bool? PrintOnLastPage {
			get {
				return pPrintOnLastPage;
			}
			set {
				pPrintOnLastPage = value;
			}
		}

		public bool? PrintBetweenSections {
			get {
				return pPrintBetweenSections;
			}
			set {
				// Only this flag's setter marks the section as having content, and it does so even
				// when the value is null. The other two print flags do not set hasContent.
				hasContent = true;
				pPrintBetweenSections = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size Height {
			get {
				return pHeight;
			}
			set {
				pHeight = value;
			}
		}
		#endregion Properties

		#region Instance data
		bool? pPrintOnFirstPage;
		bool? pPrintOnLastPage;
		bool? pPrintBetweenSections;
		Size pHeight;
		#endregion

		public PageSection()
			: base(Cardinality.Any) {
		}
	}

	// PageHeader and Pagefooter are the headers and footers that go on each page.
	public class PageHeader : PageSection {
	}
	public class PageFooter : PageSection {
	}

	public class Body : ReportItemsBase {
		#region Properties

		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Required, node, "Height", pHeight);
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size Height {
			get {
				return pHeight;
			}
			set {
				pHeight = value;
			}
		}
		#endregion

		#region instance data
		/// <summary>
		/// A body is 2 inches high until Height is set.
		/// </summary>
		Size pHeight = new Size(2, Size.Units.Inches);
		#endregion
		public Body()
			: base(Cardinality.Any) {
		}
	}

	public class Page : ReportZoneStyle {
		#region Properties

		/// <summary>
		/// The order of these calls is the order of the child elements. The zone style from the
		/// base class comes first, and the header and footer come last.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			base.AddProperties(node);
			Helpers.AddProperty(Cardinality.Optional, node, "PageHeight", pPageHeight);
			Helpers.AddProperty(Cardinality.Optional, node, "PageWidth", pPageWidth);
			Helpers.AddProperty(Cardinality.Optional, node, "InteractiveHeight", pInteractiveHeight);
			Helpers.AddProperty(Cardinality.Optional, node, "InteractiveWidth", pInteractiveWidth);
			Helpers.AddProperty(Cardinality.Optional, node, "LeftMargin", pLeftMargin);
			Helpers.AddProperty(Cardinality.Optional, node, "TopMargin", pTopMargin);
			Helpers.AddProperty(Cardinality.Optional, node, "RightMargin", pRightMargin);
			Helpers.AddProperty(Cardinality.Optional, node, "BottomMargin", pBottomMargin);
			Helpers.AddProperty(Cardinality.Optional, node, "Columns", pColumns);
			Helpers.AddProperty(Cardinality.Optional, node, "ColumnSpacing", pColumnSpacing);
			Helpers.AddProperty(Cardinality.Optional, node, pPageHeader);
			Helpers.AddProperty(Cardinality.Optional, node, pPageFooter);
		}
		internal override bool HasContent {
			get {
				// Any non-null optional value marks the page as used. Reading PageHeader or
				// PageFooter creates the object, so even a read makes the page count as having
				// content.
				hasContent = hasContent || base.HasContent || pPageHeight != null || pPageWidth != null || pInteractiveHeight != null || pInteractiveWidth != null || pLeftMargin != null || pRightMargin != null || pBottomMargin != null || pTopMargin != null || pPageHeader != null || pPageFooter != null || Columns != null || this.ColumnSpacing != null;
				return hasContent;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size? PageHeight {
			get {
				return pPageHeight;
			}
			set {
				pPageHeight = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size? PageWidth {
			get {
				return pPageWidth;
			}
			set {
				pPageWidth = value;
			}
		}

		/// <summary>
		/// Usable width is page width minus both side margins, with 8.5 inches as the default
		/// width. For example, 8.5in - 1in - 1in gives 6.5in. This value is computed and never
		/// written to XML.
		/// </summary>
		public Size Width {
			get {
				return (PageWidth ?? new Size(8.5, Size.Units.Inches)) - (LeftMargin ?? Size.Zero) - (RightMargin ?? Size.Zero);
			}
		}

		/// <summary>
		/// Usable height is page height minus top and bottom margins, with 11 inches as the
		/// default. For example, 11in - 0.5in - 0.5in gives 10in.
		/// </summary>
		public Size Height {
			get {
				return (PageHeight ?? new Size(11, Size.Units.Inches)) - (TopMargin ?? Size.Zero) - (BottomMargin ?? Size.Zero);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size? InteractiveHeight {
			get {
				return pInteractiveHeight;
			}
			set {
				pInteractiveHeight = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size? InteractiveWidth {
			get {
				return pInteractiveWidth;
			}
			set {
				pInteractiveWidth = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size? LeftMargin {
			get {
				return pLeftMargin;
			}
			set {
				pLeftMargin = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size? RightMargin {
			get {
				return pRightMargin;
			}
			set {
				pRightMargin = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size? TopMargin {
			get {
				return pTopMargin;
			}
			set {
				pTopMargin = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size? BottomMargin {
			get {
				return pBottomMargin;
			}
			set {
				pBottomMargin = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int? Columns {
			get {
				return pColumns;
			}
			set {
				// Setting Columns marks the page as used, even to null. Most of the margin and
				// size setters do not set the flag.
				hasContent = true;
				pColumns = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Size? ColumnSpacing {
			get {
				return pColumnSpacing;
			}
			set {
				hasContent = true;
				pColumnSpacing = value;
			}
		}

		/// <summary>
		/// Created on first read. Because HasContent tests the field for null, a read alone causes
		/// a header to be emitted.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public PageHeader PageHeader {
			get {
				if (pPageHeader == null) {
					pPageHeader = new PageHeader();
				}
				return pPageHeader;
			}
			set {
				pPageHeader = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public PageFooter PageFooter {
			get {
				if (pPageFooter == null) {
					pPageFooter = new PageFooter();
				}
				return pPageFooter;
			}
			set {
				pPageFooter = value;
			}
		}
		#endregion Properties

		#region Instance data
		Size? pPageHeight;
		Size? pPageWidth;
		Size? pInteractiveHeight;
		Size? pInteractiveWidth;
		Size? pLeftMargin;
		Size? pRightMargin;
		Size? pTopMargin;
		Size? pBottomMargin;
		int? pColumns;
		Size? pColumnSpacing;
		PageHeader pPageHeader;
		PageFooter pPageFooter;
		#endregion Instance data
	}

	public class CustomProperty : NamedValue {
	}
	#region Base classes
	/// <summary>
	/// Root of all serializable RDL entities. Subclasses supply AddProperties, and ToXml wraps it
	/// in an element named by XmlIdentifier.
	/// </summary>
	public abstract class RdlBase {
		/// <summary>
		/// Helper routine to return true if the entity is non-null and something will be generated for it
		/// </summary>
		/// <param name="item">An item with a non-null value</param>
		/// <returns>True if the item has HasContent set</returns>
		public static bool IsUsed(RdlBase item) {
			return item != null && item.HasContent;
		}

		/// <summary>
		/// Helper routine to return true if the list is non-null and not empty
		/// </summary>
		/// <typeparam name="Type"></typeparam>
		/// <param name="list">A list with possibly some items</param>
		/// <returns>True if the list has a non-zero count</returns>
		public static bool IsUsed<Type>(ICollection<Type> list) {
			return list != null && list.Count > 0;
		}
		/// <summary>
		/// Helper routine to return true if the list is non-null and not empty
		/// </summary>
		/// <typeparam name="Type"></typeparam>
		/// <param name="list">A list with possibly some items</param>
		/// <returns>True if the list has a non-zero count</returns>
		public static bool IsUsed<Type>(IEnumerable<Type> list) {
			// Count() may walk the entire sequence just to test for emptiness.
			return list != null && list.Count() > 0;
		}
		/// <summary>
		/// Overrides OR their own checks into this flag and store the result back.
		/// </summary>
		internal virtual bool HasContent {
			get {
				return hasContent;
			}
		}

		/// <summary>
		/// Create an XML element with all the right properties for this entity
		/// </summary>
		/// <param name="owner"></param>
		/// <returns></returns>
		internal virtual XmlElement ToXml(XmlDocument owner) {
			// Every element is created in Report.XmlNamespace. AddProperties must only append to
			// the element it is given.
			XmlElement me = owner.CreateElement(XmlIdentifier, Report.XmlNamespace);
			AddProperties(me);
			return me;
		}

		/// <summary>
		/// Add the properties of this object to a corresponding XML element.
		/// </summary>
		/// <param name="node"></param>
		protected abstract void AddProperties(XmlElement node);

		public string XmlIdentifier {
			[return: Invariant]
			get {
				return pXmlIdentifier;
			}
			[param: Invariant]
			set {
				pXmlIdentifier = value;
			}
		}

		/// <summary>
		/// Set directly by some property setters and latched by HasContent overrides.
		/// </summary>
		protected bool hasContent = false;
		/// <summary>
		/// Sets the XML element name explicitly.
		/// </summary>
		/// <param name="XmlIdentifier">The name of the element when converted to XML (so reasonably close to the object's type name)</param>
		protected RdlBase(string XmlIdentifier) {
			pXmlIdentifier = XmlIdentifier;
		}

		/// <summary>
		/// GetType() returns the most derived type. A PageFooter therefore becomes a PageFooter
		/// element even though PageSection supplies its properties.
		/// </summary>
		protected RdlBase() {
			pXmlIdentifier = GetType().Name;
		}

		string pXmlIdentifier;
	}
	#endregion
	/// <summary>
	/// Wraps GeneralException. Every constructor passes a message key, and the key-only forms chain
	/// with a null inner exception.
	/// </summary>
	public class ReportException : GeneralException {
		protected ReportException(System.Exception inner, Key msgKey)
			: base(inner, msgKey) {
		}
		public ReportException(System.Exception inner, Key msgKey, params Object[] p)
			: base(inner, msgKey, p) {
		}

		protected ReportException(Key msgKey)
			: this(null, msgKey) {
		}
		public ReportException(Key msgKey, params Object[] p)
			: this(null, msgKey, p) {
		}
	}
	#region Instantiation helpers
	/// <summary>
	/// Records the type that caused a failure so that GetPhrase can report it.
	/// </summary>
	public class ReportExceptionContext : IExceptionContext {
		public ReportExceptionContext(Type instigator) {
			pTypeOfCausalAgent = instigator;
		}
		#region IExceptionContext methods
		public string GetPhrase() {
			// The type name fills the {0} slot of the keyed phrase.
			return Strings.Format(KB.K("Type of object:{0}"), pTypeOfCausalAgent.ToString());
		}
		#endregion
		#region Instance data
		System.Type pTypeOfCausalAgent;
		#endregion
	}
	#endregion
}
