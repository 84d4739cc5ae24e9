using System.Xml;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	[System.Diagnostics.DebuggerDisplay("{Name}")]
	public class NamedObject {
		string? pName;
		NamedObjectCollection? pContainer;
		public string? Doc;
		Key? pLabelKey;
		// For holding on to the original key once we have sync'ed up with the Database LabelContext
		private string? pLabelKeyOverride;
		// Whether we hold the contents of an element explicitly defined
		// or we hold a temporary to reference the explicit element defined
		// elsewhere or when included.
		bool pRefOnly = false;
		// Index of this NamedObject within its container, or -1 if it is not in one.
		int pIndex = -1;

		protected NamedObject(string name) {
			pName = name;
		}

		/// <summary>
		/// Get/set the name of this object. An attempt to set the name of an object that is already named will result in an exception being thrown.
		/// An attempt to get the name of an object that has no name returns "#" followed by its index within its container.
		/// </summary>
		public string Name {
			get {
				if (pName != null)
					return pName;
				// An unnamed object is shown as "#" and its index, e.g. "#3", so it changes
				// whenever the object moves in its container.
				return "#" + Index.ToString();
			}
			set {
				// A name can be given once; renaming would break case-insensitive lookups held by
				// others.
				if (Named)
					throw new GeneralException(KB.K("Cannot change name of object '{0}'"), pName);
				pName = value;
			}
		}
		/// <summary>
		/// Indicates whether the current instance is named.
		/// </summary>
		public bool Named {
			get {
				return pName != null;
			}
		}
		public string FullName {
			get {
				// Parameters of a Field read as "Owner.Func parameter X" rather than dotted.
				if (Container?.Owner is not NamedObject owner)
					return Name;
				if (owner is Field)
					return owner.FullName + " parameter " + Name;
				else
					return owner.FullName + "." + Name;
			}
		}
		public static bool NamesEqual(string n1, string n2) {
			return string.Compare(n1, n2, true, System.Globalization.CultureInfo.InvariantCulture) == 0;
		}
		/// <summary>
		/// Return the collection that contains the current instance.
		/// </summary>
		public NamedObjectCollection? Container {
			get {
				return pContainer;
			}
		}
		/// <summary>
		/// if available, the position in a list that this object lies
		/// </summary>
		public int Index {
			get {
				return pIndex;
			}
		}
		public Key? LabelKey {
			get {
				if (pLabelKey == null) {
					string? nm = ResolvedLabelKey;
					// Computed once and cached; needs the object to be in a container reaching a
					// Database. A null local part gives no key.
					pLabelKey = nm == null ? null : BuildLabelKey(Container.Database.LabelContextReference, nm);
				}
				return pLabelKey;
			}
		}
		/// <summary>
		/// Compute the name of the label key for this NamedObject, starting with the sub-part of the key given by the LabelKeyOverride and
		/// falling back to the sub-part given by the object itself.
		/// </summary>
		internal string? ResolvedLabelKey {
			get {
				// null override means use the default (the name); an empty override means no label
				// at all; anything else is the key part to use.
				return LabelKeyOverride == null ? LabelKeyDefault : LabelKeyOverride == string.Empty ? null : LabelKeyOverride;
			}
		}
		/// <summary>
		/// The LabelKeyOverride is initialized to null, indicating that there is no explicit instruction for what to do with the "label".
		/// </summary>
		/// <value>
		///   <c>null</c> if this instance does not override the "default" key for deducing the label; otherwise, <c>empty</c> if this
		///   object does not have a label at all, or finally, the sub-part of the key to use to deduce the label.
		/// </value>
		private string? LabelKeyOverride {
			get => pLabelKeyOverride;
			set {
				pLabelKeyOverride = value;
				// Make sure the key gets recomputed since we don't want to have to do one of these every time we access LabelKey
				pLabelKey = null;
			}
		}
		/// <summary>
		/// The default portion of the key to use to identify the label, which is the name of the object.
		/// </summary>
		protected virtual string? LabelKeyDefault {
			get {
				return Name;
			}
		}
		/// <summary>
		/// Build the label key for this NamedObject from the label context of the database and the local part of the key.
		/// </summary>
		/// <param name="contextRef"></param>
		/// <param name="localPart"></param>
		/// <returns>The key identifying the label of this object</returns>
		protected virtual Key BuildLabelKey(ContextReference contextRef, string localPart) {
			return new SimpleKey(contextRef, localPart);
		}
		/// <summary>
		/// Determines whether this instance is only a reference to an object defined elsewhere.
		/// </summary>
		public bool RefOnly {
			get {
				return pRefOnly;
			}
			set {
				if (pRefOnly != value) {
					pRefOnly = value;
					// Once in a container an object may only change from a reference to a definition
					if (pContainer != null) {
						// Turning a definition back into a reference is refused, since other
						// objects may already refer to it as defined.
						if (value)
							throw new GeneralException(KB.K("Cannot change NamedObject to a reference once it is in a container"));
						// Make sure we get it in the right order in its container
						pContainer.ReassignIndex(this);
					}
				}
			}
		}
		/// <summary>
		/// Set/get the collection that contains the current instance.
		/// </summary>
		internal NamedObjectCollection? iContainer {
			get {
				return pContainer;
			}
			set {
				pContainer = value;
			}
		}
		internal int iIndex {
			get {
				return pIndex;
			}
			set {
				pIndex = value;
			}
		}
		internal void FromXml(XmlElement node, out XmlElement? child) {
			if (node.Attributes["labelkey"] is XmlAttribute att)
				LabelKeyOverride = att.Value;
			// Pick up the leading <doc> elements
			child = NextElement(node.FirstChild);
			while (child != null) {
				if (child.Name != "doc")
					break;
				if (child.ChildNodes.Count > 0)
					Doc = child.FirstChild.Value;
				child = NextElement(child.NextSibling);
			}
		}
		/// <summary>
		/// Return the first element from n on, skipping text and comment nodes between elements.
		/// </summary>
		internal static XmlElement? NextElement(XmlNode? n) {
			while (n != null && !(n is XmlElement))
				n = n.NextSibling;
			return (XmlElement?)n;
		}
		/// <summary>
		/// Called for each &lt;extension&gt; element of the object; derived classes override this to handle the extensions they recognize.
		/// </summary>
		/// <param name="name">The value of the name attribute</param>
		/// <param name="content">The contents of the extension node</param>
		protected virtual void FromXmlExtension([Invariant] string name, string content) {
			throw new System.NotSupportedException(Strings.IFormat("<extension name=\"{0}\"> is unrecognized", name));
		}
		internal void FromXmlExtensions(XmlElement node) {
			for (XmlElement? child = NextElement(node.FirstChild); child != null; child = NextElement(child.NextSibling))
				if (child.Name == "extension")
					FromXmlExtension(child.Attributes["name"].Value, child.ChildNodes.Count == 0 ? string.Empty : child.FirstChild.Value);
		}
		/// <summary>
		/// This virtual method is to allow derived classes to check that they have all their information and make any final adjustments to their objects.
		/// </summary>
		public virtual void FinalizeLayoutChanges() {
			if (RefOnly)
				throw new GeneralException(KB.K("'{0}' is referenced but not defined"), FullName);
		}
		internal XmlElement ToXml([Invariant] string elname, XmlDocument root, Database.FormatFlags flags) {
			XmlElement el = root.CreateElement(elname, Database.XmlNamespace);
			el.SetAttribute("name", Name);
			// Only an explicit labelkey override is written out.
			if (LabelKeyOverride != null)
				el.SetAttribute("labelkey", LabelKeyOverride);
			if ((flags & Database.FormatFlags.IncludeDoc) != 0 && Doc != null) {
				XmlElement doc = root.CreateElement("doc", Database.XmlNamespace);
				doc.AppendChild(root.CreateTextNode(Doc));
				el.AppendChild(doc);
			}
			return el;
		}
		protected virtual void MergeFrom(NamedObject from) {
			// The receiver keeps its own override; two different explicit overrides are a
			// conflict.
			if (LabelKeyOverride == null)
				LabelKeyOverride = from.LabelKeyOverride;
			else if (from.LabelKeyOverride != null && LabelKeyOverride != from.LabelKeyOverride)
				throw new GeneralException(KB.K("Conflicting labelkey attribute in merge: \"{0}\"->\"{1}\""), from.LabelKeyOverride, LabelKeyOverride);
			if (Doc == null)
				Doc = from.Doc;
		}
		public virtual void MergeFromAfterConstraints(NamedObject from) {
		}
	}
}
