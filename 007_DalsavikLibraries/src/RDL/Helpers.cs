using System.Collections.Generic;
using System.Xml;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.RDL {
	/// <summary>
	/// Writes the properties of RDL 2005 elements, by the rules of the RDL 2010 Helpers: an Optional (or Any) property is written
	/// only when it has a value (or content, or items), a Required one always.
	/// </summary>
	public static class Helpers {
		public static void AddProperty(Cardinality c, XmlNode node, RdlBase item) {
			if (item != null && (c == Cardinality.Required || c == Cardinality.Multiple || item.HasContent))
				node.AppendChild(item.ToXml(node.OwnerDocument));
		}
		public static void AddProperty(Cardinality c, XmlNode node, [Invariant] string name, object value) {
			RDL2010.Helpers.AddText(c == Cardinality.Required, node, Report.XmlNamespace, name, RDL2010.Helpers.Text(value is IScope s ? s.Name : value));
		}
		public static void AddNestedProperties<T>(Cardinality c, XmlNode node, [Invariant] string name, IEnumerable<T> items) where T : RdlBase {
			XmlNode list = RDL2010.Helpers.NewList(c == Cardinality.Required, node, Report.XmlNamespace, name, ref items);
			if (list != null)
				foreach (T i in items)
					list.AppendChild(i.ToXml(node.OwnerDocument));
		}
		public static void AddNestedProperties<T>(Cardinality c, XmlNode node, [Invariant] string name, [Invariant] string childName, IEnumerable<T> items) {
			XmlNode list = RDL2010.Helpers.NewList(c == Cardinality.Required, node, Report.XmlNamespace, name, ref items);
			if (list != null)
				foreach (T i in items)
					RDL2010.Helpers.AddText(true, list, Report.XmlNamespace, childName, RDL2010.Helpers.Text(i));
		}
		public static void AddAttribute(XmlNode node, [Invariant] string name, string value) => RDL2010.Helpers.AddAttribute(node, name, value);
	}
}
