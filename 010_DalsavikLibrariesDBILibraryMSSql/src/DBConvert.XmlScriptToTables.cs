using System.Text;
using System.Xml;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Xml;

namespace Dalsavik.Libraries.DBILibrary.MSSql {
	public partial class DBConverter {
		/// <summary>
		/// Add the conversion steps of a conversion script (see Conversion.Schema.xsd) to Tables: each &lt;table&gt; is a step whose
		/// text is its script, in which &lt;source/&gt; and &lt;destination/&gt; stand for the quoted names of the databases converted from and to;
		/// &lt;include&gt; adds the steps of another script.
		/// </summary>
		void ConvertXmlScriptToTables(string IDBname, XmlElement script, XmlResolver res) {
			if (script.HasAttribute(GeneralKeyBuilder.I("first")))
				First = script.GetAttribute(GeneralKeyBuilder.I("first"));
			if (script.HasAttribute(GeneralKeyBuilder.I("last")))
				Last = script.GetAttribute(GeneralKeyBuilder.I("last"));
			foreach (XmlNode n in script.ChildNodes) {
				XmlElement e = n as XmlElement;
				if (e == null)
					continue;
				if (e.LocalName == GeneralKeyBuilder.I("include")) {
					ConvertXmlScriptToTables(IDBname, Statics.ReadXmlDocument(DBConvertSchema, res, e.GetAttribute(GeneralKeyBuilder.I("uri")), GeneralKeyBuilder.I("dbconversion"), XmlNamespace).DocumentElement, res);
					continue;
				}
				Table table = Tables.Add(e.GetAttribute(GeneralKeyBuilder.I("name")));
				StringBuilder directive = new StringBuilder();
				foreach (XmlNode part in e.ChildNodes) {
					if (part is XmlText || part is XmlCDataSection || part is XmlWhitespace || part is XmlSignificantWhitespace)
						directive.Append(part.Value);
					else if (part.LocalName == GeneralKeyBuilder.I("dependency"))
						table.dependencies[((XmlElement)part).GetAttribute(GeneralKeyBuilder.I("name")).ToLower()] = null;
					else if (part.LocalName == GeneralKeyBuilder.I("source"))
						directive.Append(Strings.IFormat("\"{0}\"", IDBname));
					else if (part.LocalName == GeneralKeyBuilder.I("destination"))
						directive.Append(Strings.IFormat("\"{0}\"", ODBname));
				}
				table.Directive = directive.ToString();
			}
		}
	}
}
