/*
 * Holds the expression text for a field's calculated value and where that value is evaluated, and
 * reads and writes both as a "result" XML element. The text is parsed lazily into a scalar
 * expression tree against the owning table. Assigning text through iContents drops any cached
 * parse, so ParsedContents and ResultType follow the current text. FromXml leaves Hosting
 * Unspecified unless a known "hosting" value is given. MergeFrom can fill it from another
 * definition, and FinalizeLayoutChanges defaults it to Client.
 */
using System;
using System.Text;
using System.Xml;

using Dalsavik.Libraries.XAF.Database.Layout;
using Dalsavik.Libraries.Sql;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Collections;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	/// <summary>
	/// Calculation provides support for specifying that a field has a value 
	/// calculated from other immediate values or from other columns in the row.
	/// </summary>
	public class Calculation {
		// Determine where the calculation is to take place.
		public enum HostingOptions { Client, Cached, Server, Builtin, Unspecified };
		#region Basic values
		private TypedObject pOwner;
		private string pContents;
		private ScalarNode pParsedContents;
		public HostingOptions Hosting;
		public TypeInfo.TypeInfo ResultType {
			get {
				// Null when there is no text; otherwise reading this triggers the parse, which may
				// throw.
				return ParsedContents==null ? null : ParsedContents.ResultType;
			}
		}
		public TypedObject Owner {
			get {return pOwner;}
		}
		public Calculation(TypedObject owner) {
			pOwner=owner;
		}
		public Calculation(TypedObject owner, string s) : this(owner) {
			iContents=s;
			Hosting = HostingOptions.Unspecified;
		}
		#endregion

		#region XML Handling
		public void FromXml(XmlElement e) {
			// Every child node's value is joined, so text split over several nodes becomes one
			// expression; with no children the existing Contents is kept.
			if (e.ChildNodes.Count>0) {
				// Concatenate them all
				StringBuilder sb = new StringBuilder();
				foreach (XmlNode n in e.ChildNodes)
					sb.Append(n.Value);
				iContents = sb.ToString();
			}
			Hosting = HostingOptions.Unspecified;
			XmlAttribute a = e.Attributes["hosting"];
			if (a != null) {
				if (Hosting != HostingOptions.Unspecified)
					throw new GeneralException(KB.K("'hosting' or 'cached' attribute already specified"));
				// An unrecognised value leaves Hosting Unspecified, and the comparisons are
				// case-sensitive.
				if (a.Value == GeneralKeyBuilder.I("client")) 
					Hosting = HostingOptions.Client;
				else if (a.Value == GeneralKeyBuilder.I("cached")) 
					Hosting = HostingOptions.Cached;
				else if (a.Value == GeneralKeyBuilder.I("server")) 
					Hosting = HostingOptions.Server;
				else if (a.Value == GeneralKeyBuilder.I("builtin")) 
					Hosting = HostingOptions.Builtin;
			}
		}
		public void FinalizeLayoutChanges() {
			if (Hosting == HostingOptions.Unspecified)
				Hosting = HostingOptions.Client;
		}
		#endregion

		#region Expression helper methods
		public string Contents {
			get {return pContents;}
		}
		private string iContents {
			set {
				// Clearing the cache forces ParsedContents to reparse the new text on its next
				// read.
				pParsedContents=null;
				pContents=value;
			}
		}
		public ScalarNode ParsedContents {
			get {
				if (pParsedContents==null && Contents!=null) {
					try {
						ParseTreeGenerator ptg = Owner.Container.Database.ParseGenerator;
						Parser p = new Parser(ptg);
						// Inside the calculation we have no concept of aliasing the Owner
						p.CurrentScope = new ExposingTableNode((ExposingTableNode)null);
						// Owner.Container.Owner must be a Table or this cast throws, which is
						// wrapped below like any parse error.
						p.CurrentScope.MergeOperandScope(new TableReferenceNode(new ExplicitTableNode(new ParseTreeGenerator.TableAdaptor((Table)Owner.Container.Owner)), null, null));
						p.CurrentScope.Columns = new ColumnNode[0];
						pParsedContents=p.ParseScalarExpression(Contents, 1);
					}
					catch (Exception e) {
						// pParsedContents stays null on failure, so a later read retries the
						// parse.
						throw new GeneralException(e, KB.K("Error parsing <result> expression"));
					}
				}
				return pParsedContents;
			}
		}
		#endregion

		#region Generic Database Functions
		/// <summary>
		/// Generate the external representation of the calculation.
		/// </summary>
		/// <param name="root"></param>
		/// <returns></returns>
		internal XmlNode ToXml(XmlDocument root, Database.FormatFlags flags) {
			XmlElement e = root.CreateElement("result", Database.XmlNamespace);
			if (Contents != null)
				e.AppendChild(root.CreateTextNode(Contents));
			// Unspecified writes no attribute, so reading the element back yields Unspecified
			// again.
			switch (Hosting) {
			case HostingOptions.Cached:
				e.SetAttribute("hosting", "cached");
				break;
			case HostingOptions.Client:
				e.SetAttribute("hosting", "client");
				break;
			case HostingOptions.Server:
				e.SetAttribute("hosting", "server");
				break;
			case HostingOptions.Builtin:
				e.SetAttribute("hosting", "builtin");
				break;
			case HostingOptions.Unspecified:
				break;
			}
			return e;
		}
		private bool SameDefinition(Calculation other) {
			// Only the text is compared; differing hosting is handled separately in MergeFrom.
			return Contents == other.Contents;
		}
		internal void MergeFrom(Calculation from) {
			if (!SameDefinition(from))
				throw new GeneralException(KB.K("Conflicting definitions for calculated value"));
			// Example: Unspecified merged with Server becomes Server; Client merged with
			// Unspecified stays Client; Client merged with Server throws.
			if (Hosting == HostingOptions.Unspecified)
				Hosting = from.Hosting;
			else if (from.Hosting != HostingOptions.Unspecified && from.Hosting != Hosting)
				throw new GeneralException(KB.K("Conflicting hosting attributes on calculated value"));
		}
		internal Calculation Clone(TypedObject owner) {
			Calculation clone = new Calculation(owner);
			// Copying the text rather than the parse tree makes the clone parse again against its
			// new owner's table.
			clone.iContents = Contents;
			clone.Hosting = Hosting;
			return clone;
		}
		#endregion
	}
}
