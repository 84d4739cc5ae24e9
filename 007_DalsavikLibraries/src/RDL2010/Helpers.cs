using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDL2010 {
	/// <summary>
	/// Writes the properties of RDL elements as child elements and attributes. An Optional (or Any) property is written only
	/// when it has a value (or content, or items); a Required one always is, empty if it has no value.
	/// </summary>
	public static class Helpers {
		#region Values
		public static void AddProperty(Cardinality c, XmlNode node, RdlBase item) {
			if (item != null && (c == Cardinality.Required || c == Cardinality.Multiple || item.HasContent))
				node.AppendChild(item.ToXml(node.OwnerDocument));
		}
		public static void AddProperty(Cardinality c, XmlNode node, [Invariant] string name, object value) {
			AddText(c == Cardinality.Required, node, Report.XmlNamespace, name, Text(value));
		}
		public static void AddEnumExpressionProperty(Cardinality c, XmlNode node, [Invariant] string name, Expression e) => AddExpression(c, node, name, e);
		public static void AddBoolExpressionProperty(Cardinality c, XmlNode node, [Invariant] string name, Expression e) => AddExpression(c, node, name, e);
		public static void AddStringExpressionProperty(Cardinality c, XmlNode node, [Invariant] string name, Expression e) => AddExpression(c, node, name, e);
		public static void AddSizeExpressionProperty(Cardinality c, XmlNode node, [Invariant] string name, Expression e) => AddExpression(c, node, name, e);
		public static void AddFloatExpressionProperty(Cardinality c, XmlNode node, [Invariant] string name, Expression e) => AddExpression(c, node, name, e);
		public static void AddIntExpressionProperty(Cardinality c, XmlNode node, [Invariant] string name, Expression e) => AddExpression(c, node, name, e);
		public static void AddColourExpressionProperty(Cardinality c, XmlNode node, [Invariant] string name, Expression e) => AddExpression(c, node, name, e);
		public static void AddVariantExpressionProperty(Cardinality c, XmlNode node, [Invariant] string name, Expression e) {
			AddText(c == Cardinality.Required, node, Report.XmlNamespace, name, e?.RDLVariantText);
		}
		public static void AddScalarExpressionProperty(Cardinality c, XmlNode node, [Invariant] string name, Expression e) => AddVariantExpressionProperty(c, node, name, e);
		static void AddExpression(Cardinality c, XmlNode node, [Invariant] string name, Expression e) {
			AddText(c == Cardinality.Required, node, Report.XmlNamespace, name, e?.RDLText);
		}
		/// <summary>
		/// The element text of a value: expressions as RDL text, booleans as "true"/"false", scopes by name, numbers, sizes
		/// and enums in their invariant form.
		/// </summary>
		internal static string Text(object v) {
			switch (v) {
			case null:
				return null;
			case IExpression e:
				return e.RDLText;
			case bool b:
				return b ? "true" : "false";
			case IScope s:
				return s.Name;
			case IFormattable f:
				return f.ToString(null, CultureInfo.InvariantCulture);
			default:
				return v.ToString();
			}
		}
		internal static void AddText(bool required, XmlNode node, [Invariant] string xmlNamespace, [Invariant] string name, string text) {
			if (text == null && !required)
				return;
			XmlElement e = node.OwnerDocument.CreateElement(name, xmlNamespace);
			if (text != null)
				e.InnerText = text;
			node.AppendChild(e);
		}
		#endregion

		#region Lists
		/// <summary>
		/// Each item is written within an element called name; the wrapper is left out when there are no items, unless it is Required.
		/// </summary>
		public static void AddNestedProperties<T>(Cardinality c, XmlNode node, [Invariant] string name, IEnumerable<T> items) where T : RdlBase {
			XmlNode list = NewList(c, node, Report.XmlNamespace, name, ref items);
			if (list != null)
				foreach (T i in items)
					list.AppendChild(i.ToXml(node.OwnerDocument));
		}
		/// <summary>
		/// As above for values, each written as an element called childName; RDL elements among them write themselves.
		/// </summary>
		public static void AddNestedProperties<T>(Cardinality c, XmlNode node, [Invariant] string name, [Invariant] string childName, IEnumerable<T> items) {
			XmlNode list = NewList(c, node, Report.XmlNamespace, name, ref items);
			if (list != null)
				foreach (T i in items)
					if (i is RdlBase r)
						list.AppendChild(r.ToXml(node.OwnerDocument));
					else
						AddText(true, list, Report.XmlNamespace, childName, Text(i));
		}
		internal static XmlNode NewList<T>(bool required, XmlNode node, [Invariant] string xmlNamespace, [Invariant] string name, ref IEnumerable<T> items) {
			items = items == null ? new T[0] : items.Where(i => i != null).ToList();
			if (!required && !items.Any())
				return null;
			XmlElement list = node.OwnerDocument.CreateElement(name, xmlNamespace);
			node.AppendChild(list);
			return list;
		}
		static XmlNode NewList<T>(Cardinality c, XmlNode node, [Invariant] string xmlNamespace, [Invariant] string name, ref IEnumerable<T> items)
			=> NewList(c == Cardinality.Required, node, xmlNamespace, name, ref items);
		public static XmlNode newchild(XmlNode node, [Invariant] string name) {
			return node.AppendChild(node.OwnerDocument.CreateElement(name, Report.XmlNamespace));
		}
		#endregion

		#region Attributes and text
		public static void AddAttribute(XmlNode node, [Invariant] string name, string value) {
			if (value != null)
				((XmlElement)node).SetAttribute(name, value);
		}
		public static void AddTextNode(XmlNode node, string text) {
			node.AppendChild(node.OwnerDocument.CreateTextNode(text));
		}
		#endregion
	}
}
