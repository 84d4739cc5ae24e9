using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using Dalsavik.Libraries.Translation;
using Expression = Dalsavik.Libraries.RDL2010.Expression;

#pragma warning disable 1591	// No XML comment for public members

namespace Dalsavik.Libraries.RDL {
	[DesignerCategory(null)]
	public class Filters
		: List<Filter> {
		public void Add (
			Expression FilterExpression,
			Relation Operator,
			params Expression[] ComparedAgainst) {
			// Wraps the three arguments in one Filter so a caller can add a comparison without
			// building the Filter first.
			Add(new Filter(FilterExpression, Operator, ComparedAgainst));
		}
	}

	/// <summary>
	/// Common base class for all RDL entities.
	/// </summary>
	[DesignerCategory(null)]
	public abstract class RdlBase {
		/// <param name="XmlIdentifier">
		/// The string corresponding to the type of entity that this object represents or a derivative of that string.
		/// </param>
		/// <remarks>
		/// For derived classes, the overridden XmlIdentifier property must returned exactly the string specified in the constructor.
		/// </remarks>
		protected RdlBase(string XmlIdentifier) {
			// A derived class that overrides XmlIdentifier must return this same string, or ToXml
			// names the element differently from the one given here.
			pXmlIdentifier = XmlIdentifier;
		}
		protected RdlBase() {
			// With no identifier given, the element name is the runtime class name, so renaming a
			// derived class renames its XML element.
			pXmlIdentifier = GetType().Name;
		}
		public virtual string XmlIdentifier {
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
		/// Map the object to XML using the driver supplied existing XmlDocument
		/// </summary>
		/// <param name="owner">
		/// Passed by the caller in order to allow the XmlNode to be simply owned by the recipient.
		/// </param>
		/// <returns>
		/// A valid node that can be appended to another Xml tree.
		/// </returns>
		internal virtual XmlElement ToXml(XmlDocument owner) {
			// Every element goes into the report namespace; an element created without it would
			// not match the rest of the document.
			XmlElement node = owner.CreateElement(XmlIdentifier, Report.XmlNamespace);
			AddProperties(node);
			return node;
		}
		static public bool IsUsed(RdlBase item) {
			// A null item counts as unused, so callers can pass fields that were never created.
			return item != null && item.HasContent;
		}
		static public bool IsUsed<Type>(ICollection<Type> list) {
			return list != null && list.Count != 0;
		}

		/// <summary>
		/// Return true if this object "tracks" data beyond its initialization or
		/// it is a "substantial" class in that the class is not full of "do nothing"
		/// helpers that simply make the API easier to use.
		/// </summary>
		/// <remarks>
		/// Since an object knows nothing of the owner-hierarchy, it is the caller's responsibility
		/// to not output objects below some level if no contents exist, for example no point in
		/// outputting an "empty" CalculatedFields element. What we will sometimes see in that
		/// case is a CalculatedFields element which is actually the wrapper around a list of CalculatedFields
		/// and the object that represents the list itself Can't answer whether or not it itself has content.
		/// </remarks>
		internal virtual bool HasContent {
			get {return hasContent;}
		}
		/// <summary>
		/// The hasContent flag must be initialized to false in constructors and set to true by properties 
		/// within the class. There is no way to prove whether any contained object is the default state
		/// or not, so objects must always bubble full contents state. When CalculatedFields is added to
		/// single-app, the property setter will set the HasContent on the object and its base class. However,
		/// if CalculatedFields is a container for a list of CalculatedFields, it has no way to know whether
		/// the Item has been "added to" the list after it was initialized. For that reason, if the container
		/// is just "any containter", HasContent needs to be a virtual method that can get overridden in the 
		/// class that doesn't add anything to the RDL.
		/// </summary>
		protected bool hasContent;

		/// <summary>
		/// Add the properties of the derived class to the supplied node.
		/// </summary>
		/// <param name="node">
		/// See the special declaration of XmlElement for details on how
		/// to place the properties into this node.
		/// </param>
		/// <remarks>
		/// <para>
		/// For example, if we started with
		/// </para>
		/// <para>
		/// &lt;CalculatedField&gt;
		/// </para>
		/// <para>
		/// and added the required properites Description and DataType, we would end up with
		/// </para>
		/// <para>
		/// &lt;CalculatedField&gt;
		///    &lt;Description&gt;Some string value&lt;/Description&gt;
		///    &lt;DataType&gt;Float&lt;/DataType&gt;
		/// &lt;/CalculatedField&gt;
		/// </para>
		/// <para>NOTE</para>
		/// <para>The code in the derived class that calls
		/// the helpers in the Helpers class to add the objects is written in the
		/// same order as the properties appear on the MSDN site, so the code may be
		/// easily checked against the MSDN documentation for correctness.</para>
		/// </remarks>
		protected abstract void AddProperties(XmlElement node);

		private string pXmlIdentifier;
	}
	
	/// <summary>
	/// C# class representing the Filter element.
	/// </summary>
	[DesignerCategory(null)]
	public class Filter
		: RdlBase {
		public Filter() {}

		/// <summary>
		/// Allow a caller to set the FilterExpression and a single comparison in one call
		/// </summary>
		/// <param name="FilterExpression">
		/// Expression that will be evaluated against the rest of the parameters in a true false manner to
		/// filter the list.
		/// </param>
		/// <param name="Operator">
		/// Relation applied to the FilterExpression and the following Expressions.
		/// </param>
		/// <param name="ComparedAgainst">
		/// A list of values, between 0 and 2 in length, to compare against the FilterExpression.
		/// </param>
		public Filter(Expression FilterExpression, Relation Operator, params Expression[] ComparedAgainst) {
			this.FilterExpression = FilterExpression;
			this.Operator = Operator;
			// A fresh list is made even when ComparedAgainst is empty, so FilterValues is never
			// null after this constructor and AddProperties writes the element.
			FilterValues = new List<Expression>();
			FilterValues.AddRange(ComparedAgainst);
		}
		/// <summary>
		/// If FilterValues is null then none of the properties are emitted to XML.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			// FilterValues being null is the marker for a Filter built with the default
			// constructor and never filled in; nothing at all is written then.
			if (FilterValues == null)
				return;

			Helpers.AddProperty(Cardinality.Required, node, "FilterExpression", FilterExpression);
			Helpers.AddProperty(Cardinality.Required, node, "Operator", Operator);
			// In and Between compare against several values, so those two relations require the
			// list; every other relation allows it to be left out.
			Helpers.AddNestedProperties(
				Operator != null && (Operator == Relation.In || Operator == Relation.Between) ? Cardinality.Multiple : Cardinality.Optional,
				node, "FilterValues", "FilterValue", FilterValues);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		internal override bool HasContent {get {
				// The flag is sticky: once any field has been set, the filter keeps reporting
				// content even if that field is cleared later.
				hasContent = hasContent
					|| FilterExpression != null
					|| Operator != null
					|| RdlBase.IsUsed(FilterValues);
			return hasContent;}}

		/// <summary>
		///Expression that will be evaluated against the rest of the parameters in a true or false manner to filter the list.
		/// </summary>
		public Expression FilterExpression {
			get {return pFilterExpression;}
			set {pFilterExpression = value;}
		}
		/// <summary>
		///Relation applied to the FilterExpression and the following Expressions.
		/// </summary>
		public Relation? Operator{
			get {return pOperator;}
			set {pOperator = value;}}

		public List<Expression> FilterValues {
			get {return pFilterValues;}
			set {pFilterValues = value;}
		}
		private Expression pFilterExpression;
		private Relation? pOperator;
		private List<Expression> pFilterValues;
		}
}
