/*
 * Models RDL 2010 subreports, report parameters with their default and valid values, variables and
 * styles, and writes each one into an XmlElement. Each class overrides AddProperties and hands
 * each member to a Helpers call with a cardinality and an element name, so the order of those
 * calls sets the order of the child elements. HasContent getters decide whether an element counts
 * as used. They store their result back into hasContent, so once an element has counted as used it
 * stays used even if its members are later cleared. Several getters create empty children on first
 * read, while AddProperties reads the backing fields, so a child that was never touched is passed
 * on as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Diagnostics;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDL2010 {
	[DebuggerDisplay( "Subreport {DebugOutput}" )]
	public class Subreport : ReportItem {
		/// <summary>
		/// Only ReportName is set here; every optional member starts null or unset.
		/// </summary>
		public Subreport( [Invariant]string reportName ) {
			ReportName = reportName;
		}
		public string ReportName { get; set; }
		public StringExpr NoRowsMessage { get; set; }
		public bool? MergeTransactions { get; set; }
		public bool? KeepTogether { get; set; }
		public bool? OmitBorderOnPageBreak { get; set; }
		private List<Parameter> pParameters;
		/// <summary>
		/// Reading Parameters creates an empty list, but AddProperties passes the backing field, so
		/// a subreport whose list was never read hands null to AddNestedProperties.
		/// </summary>
		public List<Parameter> Parameters { get { if ( pParameters == null )
					pParameters = new List<Parameter>(); return pParameters; } set { pParameters = value; } }
		/// <summary>
		/// Base properties go first, then the subreport members in this fixed order, which becomes
		/// the order of the child elements.
		/// </summary>
		protected override void AddProperties( XmlElement node ) {
			base.AddProperties( node );
			Helpers.AddProperty( Cardinality.Required, node, "ReportName", ReportName );
			Helpers.AddProperty( Cardinality.Optional, node, "NoRowsMessage", NoRowsMessage );
			Helpers.AddProperty( Cardinality.Optional, node, "MergeTransactions", MergeTransactions );
			Helpers.AddProperty( Cardinality.Optional, node, "KeepTogether", KeepTogether );
			Helpers.AddProperty( Cardinality.Optional, node, "OmitBorderOnPageBreak", OmitBorderOnPageBreak );
			Helpers.AddNestedProperties( Cardinality.Multiple, node, "Parameters", pParameters );
		}
		/// <summary>
		/// The OR short-circuits at the first true term and the result is assigned to hasContent.
		/// For example, setting KeepTogether to true, reading HasContent, then setting it back to
		/// null still returns true.
		/// </summary>
		internal override bool HasContent { get { return hasContent = hasContent || base.HasContent || ( pParameters != null && pParameters.Count > 0 ) || NoRowsMessage != null || MergeTransactions.HasValue || KeepTogether.HasValue || OmitBorderOnPageBreak.HasValue; } }
		/// <summary>
		/// Supplies the text after "Subreport" in the DebuggerDisplay attribute above.
		/// </summary>
		public override string DebugOutput { get { return ReportName; } }
	}
	[DebuggerDisplay( "Parameter {Name} <- {Value}" )]
	public class Parameter : NamedValue {
		public Parameter( [Invariant] string name, Expression value )
			: base( name, value ) {
		}
		/// <summary>
		/// Copies only the name of the target parameter, read once at construction, so renaming the
		/// target later does not change this reference. A null target throws
		/// NullReferenceException.
		/// </summary>
		public Parameter( ReportParameterBase target, Expression value )
			: base( target.Name, value ) {
		}
		public BoolExpr Omit { get; set; }
		protected override void AddProperties( XmlElement node ) {
			base.AddProperties( node );
			Helpers.AddProperty( Cardinality.Optional, node, "Omit", Omit );
		}
	}
	[DebuggerDisplay( "Parameter {Name} prompt {Prompt}" )]
	public abstract class ReportParameterBase : NamedElement {
		/// <summary>
		/// Set only through SetMultiline on ReportParameter&lt;T&gt; and not written by
		/// AddProperties, so it has no effect on the XML produced here.
		/// </summary>
		protected bool isMultiline = false;
		protected ReportParameterDataType? pDataType;
		protected bool? pNullable;
		protected bool? pAllowBlank;
		protected string pPrompt;
		protected bool? pHidden;
		protected bool? pMultiValue;
		protected DefaultedBool? pUsedInQuery;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public bool IsMultiline { get { return isMultiline; } }
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public ReportParameterDataType? DataType { get { return pDataType; } set { pDataType = value; } }
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public bool? Nullable { get { return pNullable; } set { pNullable = value; } }
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public bool? AllowBlank { get { return pAllowBlank; } set { pAllowBlank = value; } }
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public string Prompt { get { return pPrompt; } set { pPrompt = value; } }
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public bool? Hidden { get { return pHidden; } set { pHidden = value; } }
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public bool? MultiValue { get { return pMultiValue; } set { pMultiValue = value; } }
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public DefaultedBool? UsedInQuery { get { return pUsedInQuery; } set { pUsedInQuery = value; } }
		protected override void AddProperties( XmlElement node ) {
			base.AddProperties( node );
			// DataType is passed as Required; the ReportParameter<T> constructor always gives it a
			// value, so instances built that way meet the requirement.
			Helpers.AddProperty( Cardinality.Required, node, "DataType", pDataType );
			Helpers.AddProperty( Cardinality.Optional, node, "Nullable", pNullable );
			Helpers.AddProperty( Cardinality.Optional, node, "AllowBlank", pAllowBlank );
			Helpers.AddProperty( Cardinality.Optional, node, "Prompt", pPrompt );
			Helpers.AddProperty( Cardinality.Optional, node, "Hidden", pHidden );
			Helpers.AddProperty( Cardinality.Optional, node, "MultiValue", pMultiValue );
			Helpers.AddProperty( Cardinality.Optional, node, "UsedInQuery", pUsedInQuery );
		}
		public bool WasUsed { get; set; }
		/// <summary>
		/// Lets code that holds only the base type reach the default-value object without knowing
		/// T.
		/// </summary>
		public abstract object UnTypedDefaultValue { get; }
		/// <summary>
		/// Any one set field is enough to make the parameter count as used; the result latches into
		/// hasContent like the other HasContent getters.
		/// </summary>
		internal override bool HasContent { get {
				return hasContent = hasContent ||
					base.HasContent ||
					pDataType.HasValue ||
					pNullable.HasValue ||
					pAllowBlank.HasValue ||
					pPrompt != null ||
					pHidden.HasValue ||
					pMultiValue.HasValue ||
					pUsedInQuery.HasValue; } }

		protected ReportParameterBase( [Invariant] string name )
			: base( name ) {
		}
	}
	[DebuggerDisplay( "Parameter {Name} prompt {Prompt} value {FirstValue}" )]
	public class ReportParameter<T> : ReportParameterBase {
		/// <summary>
		/// Picks the RDL data type by testing this instance's closed generic type. For example,
		/// ReportParameter&lt;long&gt; maps to Integer, ReportParameter&lt;double&gt; maps to
		/// Float, and any type not listed, such as decimal or string, falls to String.
		/// </summary>
		public ReportParameter( Report r, [Invariant] string name )
			: base( name ) {
			switch ( this ) {
				case ReportParameter<bool> _:
					pDataType = ReportParameterDataType.Boolean;
					break;
				case ReportParameter<int> _:
				case ReportParameter<long> _:
					pDataType = ReportParameterDataType.Integer;
					break;
				case ReportParameter<float> _:
				case ReportParameter<double> _:
					pDataType = ReportParameterDataType.Float;
					break;
				case ReportParameter<DateTime> _:
					pDataType = ReportParameterDataType.DateTime;
					break;
				default:
					pDataType = ReportParameterDataType.String;
					break;
			}
			// Registers itself with the report, so building a parameter is enough to add it; a
			// null report throws here after the data type has already been set.
			r.ReportParameters.Add( this );
			// Forces the parameter to count as used even when nothing else is set, so every
			// parameter created through this constructor is written out.
			hasContent = true;
			XmlIdentifier = "ReportParameter";
		}
		protected DefaultValue<T> pDefaultValue;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public DefaultValue<T> DefaultValue { get { return pDefaultValue; } set { pDefaultValue = value; } }
		protected ValidValues<T> pValidValues;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public ValidValues<T> ValidValues { get { return pValidValues; } set { pValidValues = value; } }
		protected override void AddProperties( XmlElement node ) {
			base.AddProperties( node );
			// No element name is passed here; DefaultValue<T> and ValidValues<T> set their own
			// XmlIdentifier in their constructors.
			Helpers.AddProperty( Cardinality.Optional, node, pDefaultValue );
			Helpers.AddProperty( Cardinality.Optional, node, pValidValues );
		}
		public override object UnTypedDefaultValue { get { return pDefaultValue; } }
		/// <summary>
		/// Returns default(T) when there is no default-value object or it holds no values, e.g. 0
		/// for ReportParameter&lt;int&gt; and null for ReportParameter&lt;string&gt;.
		/// </summary>
		public T FirstValue { get { return pDefaultValue == null ? default(T) : pDefaultValue.FirstValue; } }
		/// <summary>
		/// The Set methods return this so calls can be chained after the constructor.
		/// </summary>
		public ReportParameter<T> SetMultiline() {
			isMultiline = true;
			return this;
		}
		public ReportParameter<T> SetPrompt( [Invariant] string prompt ) {
			Prompt = prompt;
			return this;
		}
		/// <summary>
		/// The key is translated once, when this method is called, and only the resulting string is
		/// stored in Prompt.
		/// </summary>
		public ReportParameter<T> SetPrompt( Key prompt ) {
			Prompt = prompt.Translate();
			return this;
		}
		public ReportParameter<T> SetNullable( bool nullable ) {
			Nullable = nullable;
			return this;
		}
		/// <summary>
		/// Always replaces the whole DefaultValue object, so any values or dataset reference set on
		/// the previous one are dropped. Called with no arguments it stores an empty DefaultValue;
		/// an explicit null array also leaves the list empty.
		/// </summary>
		public ReportParameter<T> SetDefaultValue( params T[] values ) {
			DefaultValue<T> dv = new DefaultValue<T>();
			if ( values != null )
				dv.Values.AddRange( values );
			this.DefaultValue = dv;
			return this;
		}
		/// <summary>
		/// The constructor already set hasContent to true, so for parameters built through it this
		/// getter always returns true.
		/// </summary>
		internal override bool HasContent { get { return hasContent = hasContent || RdlBase.IsUsed( pDefaultValue ) || RdlBase.IsUsed( pValidValues ); } }
	}
	public class DefaultValue<T> : DataSetReferenceBase {
		/// <summary>
		/// Copies the arguments into a new list; passing an explicit null array makes AddRange
		/// throw ArgumentNullException.
		/// </summary>
		public DefaultValue( params T[] values ) {
			XmlIdentifier = "DefaultValue";
			pValues = new List<T>();
			pValues.AddRange( values );
		}
		public DefaultValue() {
			XmlIdentifier = "DefaultValue";
		}
		private List<T> pValues;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public List<T> Values { get { if ( pValues == null )
					pValues = new List<T>(); return pValues; } set { pValues = value; } }
		protected override void AddProperties( XmlElement node ) {
			base.AddProperties( node );
			// A null list becomes an empty sequence, and each value is wrapped by
			// Expression.AsExpression before being written as a Value element inside Values.
			IEnumerable<Expression> expressionValues = from v in ( pValues ?? Enumerable.Empty<T>() ) select Expression.AsExpression( v ); // What a PITA that you can't just use (IEnumberable<Expression>)pValues...
			Helpers.AddNestedProperties( Cardinality.Any, node, "Values", "Value", expressionValues );
		}
		/// <summary>
		/// Gives default(T) for a null or empty list; otherwise the first value added.
		/// </summary>
		public T FirstValue { get { return pValues == null || pValues.Count == 0 ? default( T ) : pValues[ 0 ]; } }
		internal override bool HasContent { get { return hasContent = hasContent || base.HasContent || RdlBase.IsUsed( pValues ); } }
	}
	public class DataSetReference : RdlBase {
		public DataSetReference() {
		}
		private string pDataSetName;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public string DataSetName { get { return pDataSetName; } set { hasContent = true; pDataSetName = value; } }
		private string pValueField;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public string ValueField { get { return pValueField; } set { hasContent = true; pValueField = value; } }
		private string pLabelField;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public string LabelField { get { return pLabelField; } set { hasContent = true; pLabelField = value; } }

		/// <summary>
		/// DataSetName and ValueField are Required, LabelField is Optional; nothing from a base
		/// class is added here.
		/// </summary>
		protected override void AddProperties( System.Xml.XmlElement node ) {
			Helpers.AddProperty( Cardinality.Required, node, "DataSetName", pDataSetName );
			Helpers.AddProperty( Cardinality.Required, node, "ValueField", pValueField );
			Helpers.AddProperty( Cardinality.Optional, node, "LabelField", pLabelField );
		}
	}
	public abstract class DataSetReferenceBase : RdlBase {
		protected DataSetReference pDataSetReference;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public DataSetReference DataSetReference { get { if ( pDataSetReference == null )
					pDataSetReference = new DataSetReference(); return pDataSetReference; } set { pDataSetReference = value; } } // for deserializer pleasure

		protected override void AddProperties( System.Xml.XmlElement node ) {
			Helpers.AddProperty( Cardinality.Optional, node, pDataSetReference );
		}
		/// <summary>
		/// Counts as used only through the dataset reference, as judged by RdlBase.IsUsed.
		/// </summary>
		internal override bool HasContent { get { return hasContent = hasContent || RdlBase.IsUsed( pDataSetReference ); } }
	}
	public class ValidValues<T> : DataSetReferenceBase {
		/// <summary>
		/// Copies the given values into a new list; an explicit null array makes the List
		/// constructor throw ArgumentNullException.
		/// </summary>
		public ValidValues( params ParameterValue<T>[] values ) {
			pParameterValues = new List<ParameterValue<T>>(values);
			XmlIdentifier = "ValidValues";
		}
		public ValidValues() {
			XmlIdentifier = "ValidValues";
		}
		private List<ParameterValue<T>> pParameterValues;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public List<ParameterValue<T>> ParameterValues { get { if ( pParameterValues == null )
					pParameterValues = new List<ParameterValue<T>>(); return pParameterValues; } set { pParameterValues = value; } }
		protected override void AddProperties( XmlElement node ) {
			// Each ParameterValue is written as a Value element nested under Values.
			Helpers.AddNestedProperties( Cardinality.Any,node, "Values", "Value", pParameterValues );
		}
		/// <summary>
		/// Adds the parameter-value list to the base check on the dataset reference.
		/// </summary>
		internal override bool HasContent { get { return hasContent = hasContent || base.HasContent || RdlBase.IsUsed(pParameterValues); } }
	}
	public class ParameterValue<T> : RdlBase {
		public ParameterValue( ) {
			XmlIdentifier = "ParameterValue";
		}
		/// <summary>
		/// Chains to the parameterless constructor so XmlIdentifier is set before the value is
		/// stored.
		/// </summary>
		public ParameterValue( T value ):this() {
			Value = value;
		}
		private T pValue;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public T Value { get { return pValue; } set { pValue = value; } }
		private TypedExpr<T> pLabel;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public TypedExpr<T> Label { get { return pLabel; } set { pLabel = value; } }
		
		protected override void AddProperties( System.Xml.XmlElement node ) {
			Helpers.AddProperty( Cardinality.Optional, node, "Value", pValue );
			Helpers.AddStringExpressionProperty( Cardinality.Optional, node, "Label", pLabel );
		}
		/// <summary>
		/// Always true, so every ParameterValue in a list is written, even one holding default(T)
		/// and no label.
		/// </summary>
		internal override bool HasContent { get { return true; } }

	}
	public class ReportParameters : List<ReportParameterBase> {
		/// <summary>
		/// Returns the argument with its own type so the caller keeps the concrete
		/// ReportParameter&lt;T&gt;. No duplicate check is made, and the ReportParameter&lt;T&gt;
		/// constructor already adds itself to the report's list.
		/// </summary>
		public T Add<T>( T rp ) where T:ReportParameterBase {
			base.Add( rp );
			return rp;
		}
		/// <summary>
		/// Linear scan using string ==, which is an ordinal, case-sensitive match. It returns the
		/// first parameter with that name, or null if none has it.
		/// </summary>
		public ReportParameterBase this[string name] {
			get {
				foreach ( var p in this )
					if ( p.Name == name )
						return p;
				return null;
			}
		}
	}

	public class VariableBase : NamedElement {
		/// <summary>
		/// Written through AddVariantExpressionProperty as the Required Value element.
		/// </summary>
		private Expression pValue;
		private bool? pWritable;
		protected override void AddProperties( XmlElement node ) {
			base.AddProperties( node );
			Helpers.AddVariantExpressionProperty( Cardinality.Required, node, "Value", pValue );
			Helpers.AddProperty( Cardinality.Optional, node, "Writable", pWritable );
		}
		internal override bool HasContent { get {
				// A variable counts as used once it has a value or a Writable setting, or once the
				// base element does; the result latches into hasContent.
				return  hasContent = hasContent
					|| base.HasContent
					|| pValue != null
					|| pWritable.HasValue;
			} }
		/// <summary>
		/// Sets hasContent and the element name "Variable". The parameterless constructor below
		/// sets neither.
		/// </summary>
		public VariableBase( [Invariant] string name, Expression v )
			: base( name ) {
			pValue = v;
			hasContent = true;
			XmlIdentifier = "Variable";
		}
		public VariableBase() {
		}
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public Expression Value { get { return pValue; } set { pValue = value; } }
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public bool? Writable { get { return pWritable; } set { pWritable = value; } }
	}
	public class Variable<T> : VariableBase where T : Expression {
		/// <summary>
		/// A typed copy of the same expression held in the base Value, so callers can read it
		/// without a cast.
		/// </summary>
		private T pTypedValue;
		public Variable( [Invariant] string name, T v )
			: base( name, v ) {
			pTypedValue = v;
			hasContent = true;
		}
		/// <summary>
		/// Passes a null name to the base element, so such a variable has no name until one is
		/// given.
		/// </summary>
		public Variable( T v )
			: base( null, v ) {
			pTypedValue = v;
			hasContent = true;
		}
		public Variable()
			: base() {
		}
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public T TypedValue { get { return pTypedValue; } set { Value = pTypedValue = value; } }
	}
	public class Variables : List<VariableBase> {
		/// <summary>
		/// Calling with no arguments gives an empty list; an explicit null array makes AddRange
		/// throw ArgumentNullException.
		/// </summary>
		public Variables( params VariableBase[] v ) {
			AddRange( v );
		}
		/// <summary>
		/// Returns the argument with its generic type so callers can chain; duplicates are not
		/// checked.
		/// </summary>
		public Variable<T> Add<T>( Variable<T> v ) where T : Expression, new() {
			base.Add( v );
			return v;
		}
		/// <summary>
		/// First variable whose Name matches by ordinal, case-sensitive string ==, or null when
		/// none matches.
		/// </summary>
		public VariableBase this[string name] {
			get {
				foreach ( var p in this )
					if ( p.Name == name )
						return p;
				return null;
			}
		}
	}
	public class Style : RdlBase {
		public Style() {
		}
		private Border pBorder;
		/// <summary>
		/// Each border, and the background image below, is created empty on first read.
		/// AddProperties and HasContent look at the backing fields, so a border that was never read
		/// is passed as null.
		/// </summary>
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public Border Border { get { if ( pBorder == null )
					pBorder = new Border(); return pBorder; } set { pBorder = value; } }
		private TopBorder pTopBorder;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public TopBorder TopBorder { get { if ( pTopBorder == null )
					pTopBorder = new TopBorder(); return pTopBorder; } set { pTopBorder = value; } }
		private LeftBorder pLeftBorder;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public LeftBorder LeftBorder { get { if ( pLeftBorder == null )
					pLeftBorder = new LeftBorder(); return pLeftBorder; } set { pLeftBorder = value; } }
		private RightBorder pRightBorder;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public RightBorder RightBorder { get { if ( pRightBorder == null )
					pRightBorder = new RightBorder(); return pRightBorder; } set { pRightBorder = value; } }
		private BottomBorder pBottomBorder;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public BottomBorder BottomBorder { get { if ( pBottomBorder == null )
					pBottomBorder = new BottomBorder(); return pBottomBorder; } set { pBottomBorder = value; } }
		private ColorExpr pBackgroundColor;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public ColorExpr BackgroundColor { get { return pBackgroundColor; } set { pBackgroundColor = value; } }
		private TypedExpr<BackgroundGradientType> pBackGroundGradientType;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public TypedExpr<BackgroundGradientType> BackGroundGradientType { get { return pBackGroundGradientType; } set { pBackGroundGradientType = value; } }
		private ColorExpr pBackGroundGradientEndColor;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public ColorExpr BackGroundGradientEndColor { get { return pBackGroundGradientEndColor; } set { pBackGroundGradientEndColor = value; } }
		private BackgroundImage pBackgroundImage;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public BackgroundImage BackgroundImage { get { if ( pBackgroundImage == null )
					pBackgroundImage = new BackgroundImage(); return pBackgroundImage; } set { pBackgroundImage = value; } }
		private TypedExpr<FontStyles> pFontStyle;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public TypedExpr<FontStyles> FontStyle { get { return pFontStyle; } set { pFontStyle = value; } }
		private StringExpr pFontFamily;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public StringExpr FontFamily { get { return pFontFamily; } set { pFontFamily = value; } }
		private TypedExpr<FontWeighting> pFontWeight;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public TypedExpr<FontWeighting> FontWeight { get { return pFontWeight; } set { pFontWeight = value; } }
		private SizeExpr pFontSize;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public SizeExpr FontSize { get { return pFontSize; } set { pFontSize = value; } }
		private SizeExpr pPaddingLeft;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public SizeExpr PaddingLeft { get { return pPaddingLeft; } set { pPaddingLeft = value; } }
		private SizeExpr pPaddingRight;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public SizeExpr PaddingRight { get { return pPaddingRight; } set { pPaddingRight = value; } }
		private SizeExpr pPaddingBottom;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public SizeExpr PaddingBottom { get { return pPaddingBottom; } set { pPaddingBottom = value; } }
		private SizeExpr pPaddingTop;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public SizeExpr PaddingTop { get { return pPaddingTop; } set { pPaddingTop = value; } }
		private StringExpr pFormat;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public StringExpr Format { get { return pFormat; } set { pFormat = value; } }
		private TypedExpr<TextDecoration> pTextDecoration;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public TypedExpr<TextDecoration> TextDecoration { get { return pTextDecoration; } set { pTextDecoration = value; } }
		private TypedExpr<TextAlignment> pTextAlign;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public TypedExpr<TextAlignment> TextAlign { get { return pTextAlign; } set { pTextAlign = value; } }
		private TypedExpr<VerticalAlignment> pVerticalAlign;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public TypedExpr<VerticalAlignment> VerticalAlign { get { return pVerticalAlign; } set { pVerticalAlign = value; } }
		private ColorExpr pColor;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public ColorExpr Color { get { return pColor; } set { pColor = value; } }
		private Expression pLineHeight;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public Expression LineHeight { get { return pLineHeight; } set { pLineHeight = value; } }
		private TypedExpr<TextEffect> pTextEffect;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public TypedExpr<TextEffect> TextEffect { get { return pTextEffect; } set { pTextEffect = value; } }
		private TypedExpr<BackgroundHatchType> pBackgroundHatchType;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		public TypedExpr<BackgroundHatchType> BackgroundHatchType { get { return pBackgroundHatchType; } set { pBackgroundHatchType = value; } }
		/// <summary>
		/// Borders are written in the order Border, Top, Bottom, Left, Right, which differs from
		/// the field order above. BackgroundImage is written last, and the element order follows
		/// these calls.
		/// </summary>
		protected override void AddProperties( XmlElement node ) {
			Helpers.AddProperty( Cardinality.Optional, node, pBorder );
			Helpers.AddProperty( Cardinality.Optional, node, pTopBorder );
			Helpers.AddProperty( Cardinality.Optional, node, pBottomBorder );
			Helpers.AddProperty( Cardinality.Optional, node, pLeftBorder );
			Helpers.AddProperty( Cardinality.Optional, node, pRightBorder );
			Helpers.AddColourExpressionProperty( Cardinality.Optional, node, "BackgroundColor", pBackgroundColor );
			Helpers.AddEnumExpressionProperty( Cardinality.Optional, node, "BackgroundGradientType", pBackGroundGradientType );
			Helpers.AddColourExpressionProperty( Cardinality.Optional, node, "BackgroundGradientEndColor", pBackGroundGradientEndColor );
			Helpers.AddEnumExpressionProperty( Cardinality.Optional, node, "FontStyle", pFontStyle );
			Helpers.AddStringExpressionProperty( Cardinality.Optional, node, "FontFamily", pFontFamily );
			Helpers.AddSizeExpressionProperty( Cardinality.Optional, node, "FontSize", pFontSize );
			Helpers.AddEnumExpressionProperty( Cardinality.Optional, node, "FontWeight", pFontWeight );
			Helpers.AddStringExpressionProperty( Cardinality.Optional, node, "Format", pFormat );
			Helpers.AddEnumExpressionProperty( Cardinality.Optional, node, "TextDecoration", pTextDecoration );
			Helpers.AddEnumExpressionProperty( Cardinality.Optional, node, "TextAlign", pTextAlign );
			Helpers.AddEnumExpressionProperty( Cardinality.Optional, node, "VerticalAlign", pVerticalAlign );
			Helpers.AddColourExpressionProperty( Cardinality.Optional, node, "Color", pColor );
			Helpers.AddSizeExpressionProperty( Cardinality.Optional, node, "PaddingLeft", pPaddingLeft );
			Helpers.AddSizeExpressionProperty( Cardinality.Optional, node, "PaddingRight", pPaddingRight );
			Helpers.AddSizeExpressionProperty( Cardinality.Optional, node, "PaddingTop", pPaddingTop );
			Helpers.AddSizeExpressionProperty( Cardinality.Optional, node, "PaddingBottom", pPaddingBottom );
			Helpers.AddVariantExpressionProperty( Cardinality.Optional, node, "LineHeight", pLineHeight );
			Helpers.AddProperty( Cardinality.Optional, node, pBackgroundImage );
		}
		/// <summary>
		/// Child objects are judged by RdlBase.IsUsed, while expression fields count as soon as
		/// they are non-null. The first true term ends the check, and the result latches into
		/// hasContent.
		/// </summary>
		internal override bool HasContent {
			get {
				return  hasContent = hasContent
					|| RdlBase.IsUsed( pBorder )
					|| RdlBase.IsUsed( pTopBorder )
					|| RdlBase.IsUsed( pLeftBorder )
					|| RdlBase.IsUsed( pRightBorder )
					|| RdlBase.IsUsed( pBottomBorder )
					|| pBackgroundColor != null
					|| pFontStyle != null
					|| pFontSize != null
					|| pFontFamily != null
					|| pFontWeight != null
					|| pFormat != null
					|| pTextDecoration != null
					|| pTextAlign != null
					|| pVerticalAlign != null
					|| pColor != null
					|| pPaddingLeft != null
					|| pPaddingRight != null
					|| pPaddingTop != null
					|| pPaddingBottom != null
					|| pLineHeight != null
					|| RdlBase.IsUsed( pBackgroundImage )
					|| pBackGroundGradientType != null
					|| pBackGroundGradientEndColor != null;
			}
		}

	}
}
