/*
 * Fills a request row from an XML string whose first Request element holds the values as
 * attributes. SetRequest parses the text, then passes each attribute to a setter that stores
 * strings directly and IDs as parsed Guids; absent attributes leave their columns as they were.
 */
using System;
using Dalsavik.TelvaLix.Database;
using System.Xml;
using Dalsavik.Libraries.DBILibrary;
using Dalsavik.TelvaLix.ServiceWorker;
using Dalsavik.Libraries.Xml;
using Dalsavik.Libraries.Translation;


namespace Dalsavik.TelvaLix.ServiceWorker
{
	public class XmlRequest
	{
		private const string requestTag = "Request";
		private const string descTag = "Description";
		private const string numberTag = "Number";
		private const string unitIDTag = "UnitLocationID";
		private const string accessCodeIDTag = "AccessCodeID";
		private const string priorityIDTag = "PriorityID";
		private const string commentTag = "Comments";

		public static bool SetRequest(dsMB.RequestRow rrow, string xml)
		{
			// Only text starting with an XML declaration, in one of the two casings checked, is
			// parsed; anything else, even with leading whitespace, returns false and leaves the
			// row alone.
			if (xml.StartsWith(GeneralKeyBuilder.I("<?xml")) || xml.StartsWith(GeneralKeyBuilder.I("<?XML")))
			{
				try
				{
					XmlDocument doc = new TXmlDocument();
					// A null resolver keeps the parser from fetching external resources such as
					// DTDs.
					doc.XmlResolver = null;
					doc.LoadXml(xml);
					XmlNodeList nl = doc.GetElementsByTagName(requestTag);
					if (nl.Count > 0)
					{
						XmlNode myNode = nl[0];
						setStringField(rrow, dsMB.Schema.T.Request.F.Description, getAttributeValue(myNode, descTag));
						setStringField(rrow, dsMB.Schema.T.Request.F.Number, getAttributeValue(myNode, numberTag));
						setStringField(rrow, dsMB.Schema.T.Request.F.Comment, getAttributeValue(myNode, commentTag));
						setIDField(rrow, dsMB.Schema.T.Request.F.UnitLocationID, getAttributeValue(myNode, unitIDTag));
						setIDField(rrow, dsMB.Schema.T.Request.F.AccessCodeID, getAttributeValue(myNode, accessCodeIDTag));
						setIDField(rrow, dsMB.Schema.T.Request.F.RequestPriorityID, getAttributeValue(myNode, priorityIDTag));
						return true;
					}
				}
				catch (Exception e)
				{
					// Load errors and malformed Guids both end here, and fields set before the
					// failure stay set on the row.
					throw new TelvaLixServiceWorkerException(e, KB.K("Error parsing XML Request"));
				}
			}
			// Also reached when the document holds no Request element.
			return false;
		}

		private static string getAttributeValue(XmlNode xnode, [Invariant]String attributename)
		{
			XmlNode descNode = xnode.Attributes.GetNamedItem(attributename);
			if (descNode != null)
			{
				return descNode.Value;
			}
			return null;
		}

		private static void setStringField(dsMB.RequestRow rrow, DBI_Column col, string val)
		{
			if (val != null)
			{
				col[rrow] = val;
			}
		}

		private static void setIDField(dsMB.RequestRow rrow, DBI_Column col, string val)
		{
			if (val != null)
			{
				col[rrow] = new Guid(val);
			}
		}
	}
}
