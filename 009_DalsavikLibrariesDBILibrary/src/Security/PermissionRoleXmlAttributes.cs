using System;
using System.Collections.Generic;
using System.Xml;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBILibrary.Security {
	/// <summary>
	/// Bit values are distinct powers of two; 8 is unused. VEBCD is 1|2|4|16|32 = 55 and All adds
	/// EditDefault for 119.
	/// </summary>
	[Flags]
	public enum TableRightName {
		None = 0,
		View = 1,
		Edit = 2,
		Browse = 4,
		Create = 16,
		Delete = 32,
		EditDefault = 64,
		VEBCD = View | Edit | Browse | Create | Delete,
		VB = View | Browse,
		All = View | Edit | Browse | Create | Delete | EditDefault
	}
	public enum TableRightType {
		Table,
		Internal,
		Right,
		Role,
		Include
	}

	/// <summary>
	/// This is the structure used to define legal names within the database definition
	/// file. Only one of these allowed per database.
	/// </summary>
	/// <remarks>Standardization is done via a sub-class (StandardTableRight) </remarks>
	[Invariant()]
	public class TableRight : NameAndNameSpaceAttribute {
		/// <summary>
		/// If Class == TableRightType.Table then this is the list of requested rights.
		/// </summary>
		public TableRightName Rights {
			get {
				return pRights;
			}
		}
		private TableRightName pRights;
		public TableRight()
			: base(TableRightType.Table) {
		}
		/// <summary>
		/// A table right built by name grants every operation until FromXml narrows it.
		/// </summary>
		public TableRight(string name)
			: base(TableRightType.Table) {
			pClass = TableRightType.Table;
			pName = name;
			pRights = TableRightName.All;
		}
		public TableRight(DBI_Table t)
			: this(t.Name) {
		}
		public static char[] ListSeparator = { ',', ' ' };
		public override void FromXml(XmlElement node) {
			base.FromXml(node);
			// An element with no content grants all rights; otherwise only its first child node's
			// text is parsed.
			if (node.ChildNodes.Count == 0) {
				// Some members originally of the derived class are hanlded directly here for Table entries in a rights group
				pRights = TableRightName.All;
				return;
			}
			pRights = TableRight.MapTableRights(node.FirstChild.Value);
		}

		/// <summary>
		/// Empty text means All. Items split on commas or spaces, case-insensitively, and combine
		/// by OR, so "view,browse" gives 5; "all" or "*" overrides everything before it.
		/// </summary>
		public static TableRightName MapTableRights(string content) {
			if (content == "") {
				return TableRightName.All;
			}

			// Adjacent separators such as ", " yield empty items, which are discarded.
			string[] rights = content.Split(ListSeparator, StringSplitOptions.RemoveEmptyEntries);

			TableRightName rn = TableRightName.None;
			for (int i = 0; i < rights.Length; ++i) {
				switch (rights[i].ToLower()) {
				case "vebcd":
					rn |= TableRightName.VEBCD;
					break;
				case "vb":
					rn |= TableRightName.VB;
					break;
				case "view":
					rn |= TableRightName.View;
					break;
				case "edit":
					rn |= TableRightName.Edit;
					break;
				case "create":
					rn |= TableRightName.Create;
					break;
				case "delete":
					rn |= TableRightName.Delete;
					break;
				case "editdefault":
					rn |= TableRightName.EditDefault;
					break;
				case "browse":
					rn |= TableRightName.Browse;
					break;
				case "all":
				case "*":
					rn = TableRightName.All;
					break;
				default:
					// Any unknown word aborts the whole parse rather than being skipped.
					throw new System.Exception(Strings.IFormat("Unknown tableright '{0}'; Valid rights are View, Edit, Browse, Create, Delete, EditDefault, VEBCD, VB, or *", rights[i]));
				}
			}
			return rn;
		}
		public override string ToString() {
			string s = "";
			// A full grant is written with no content, which FromXml reads back as All.
			if ((pRights & TableRightName.All) == TableRightName.All) {
				return Strings.IFormat("<TableRight name=\"{0}\"/>", pName);
			}
			if ((pRights & TableRightName.VEBCD) == TableRightName.VEBCD) {
				s += ",VEBCD";
			}
			else {
				if ((pRights & TableRightName.Browse) != 0) {
					s += ",Browse";
				}
				if ((pRights & TableRightName.Create) != 0) {
					s += ",Create";
				}
				if ((pRights & TableRightName.Delete) != 0) {
					s += ",Delete";
				}
				if ((pRights & TableRightName.Edit) != 0) {
					s += ",Edit";
				}
				if ((pRights & TableRightName.View) != 0) {
					s += ",View";
				}
				if ((pRights & TableRightName.EditDefault) != 0) {
					s += ",EditDefault";
				}
			}
			// Each name is prefixed by a comma and Substring(1) drops the first one; pRights of
			// None leaves s empty and Substring(1) throws.
			return Strings.IFormat("<TableRight name=\"{0}\">{1}</TableRight>", pName, s.Substring(1));
		}
	}

	/// <summary>
	/// This is the base class used to apply a type and string to a collection type. Internal to this code.
	/// </summary>
	/// <remarks>Standardization is done via a sub-class (StandardNameSpaceRight, containing an open set of RoleAttribute and RightAttribute objects) </remarks>
	[Invariant()]
	public abstract class NameSpaceAttribute {
		/// <summary>
		/// This is the holder's "type". Use Class for a non-string type.
		/// </summary>
		public string XmlElementName {
			get {
				return ClassName;
			}
		}
		protected TableRightType pClass;
		public TableRightType Class {
			get {
				return pClass;
			}
		}
		public string ClassName {
			get {
				switch (pClass) {
				case TableRightType.Table:
					return "tableright";
				case TableRightType.Internal:
					return "internal";
				case TableRightType.Right:
					return "right";
				case TableRightType.Role:
					return "role";
				case TableRightType.Include:
					return "include";
				}
				// Reached only for a value outside the declared TableRightType members.
				throw new System.Exception("?? Unknown class");
			}
		}
		public NameSpaceAttribute(TableRightType aClass) {
			pClass = aClass;
		}
	}
	/// <summary>
	/// This is the base class for NameAndNameSpace's's in a rights group
	/// </summary>
	public abstract class NameAndNameSpaceAttribute : NameSpaceAttribute {
		protected string pName;
		/// <summary>
		/// This the name only, not including the type.
		/// </summary>
		public string Name {
			get {
				return pName;
			}
		}
		/// <summary>
		/// Retrieves the NameAndNameSpaceCollection instance containing this instance
		/// </summary>
		public NameAndNameSpaceCollection Container {
			get {
				return pContainer;
			}
		}
		internal NameAndNameSpaceCollection iContainer {
			get {
				return pContainer;
			}
			set {
				pContainer = value;
			}
		}
		private NameAndNameSpaceCollection pContainer;
		public NameAndNameSpaceAttribute(TableRightType aClass)
			: base(aClass) {
		}
		public virtual void FromXml(XmlElement node) {
			// Probably overridden by a subclass
			XmlAttribute nameNode = node.Attributes["name"];
			// Every named entry must carry a name attribute; its absence is reported with the
			// element's tag name.
			if (nameNode == null) {
				throw new GeneralException(KB.T("<{0}> missing name= attribute"), XmlElementName);
			}
			pName = nameNode.Value;
		}
	}
	/// <summary>
	/// This is the base class for a list of NameAndNameSpace's. 
	/// It forbids more than one instance of a particular name within a list.
	/// </summary>
	public class NameAndNameSpaceCollection : List<NameAndNameSpaceAttribute> {
		public NameAndNameSpaceCollection()
			: base() {
		}

		/// <summary>
		/// Names compare case-sensitively and ordinally; the first match of class and name is
		/// returned.
		/// </summary>
		public NameAndNameSpaceAttribute Lookup(TableRightType aClass, string name) {
			return this.Find(sr => aClass == sr.Class && sr.Name == name);
		}
		/// <summary>
		/// Return true if this collection contains the given NameAndNameSpace object.
		/// </summary>
		/// <param name="n">The NameAndNameSpace to look for.</param>
		public bool Contains(NameAndNameSpaceAttribute n) {
			return Lookup(n.Class, n.Name) != null;
		}

		/// <summary>
		/// Hides List.Add so the entry records its container; adding through a List reference skips
		/// that and does not check for duplicate names.
		/// </summary>
		public new NameAndNameSpaceAttribute Add(NameAndNameSpaceAttribute sr) {
			base.Add(sr);
			sr.iContainer = this;
			return sr;
		}
	}
}
