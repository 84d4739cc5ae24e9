using System;
using System.Collections.Generic;
using System.Xml;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	/// <summary>
	/// Provides a class for extending the language defined by Database.cs et. al. for more extreme customization purposes with or applying the language
	/// to conceptual models not foreseen by the author of the base language itself
	/// </summary>
	public abstract class ExtensionObject : NamedObject {
		/// <summary>
		/// Every ExtensionObject needs a ClassName as well as a Name (tag);
		/// </summary>
		public abstract string Classname {
			get;
		}
		/// <summary>
		/// Standard constructor for an extension object - nothing special.
		/// </summary>
		/// <param name="name"></param>
		protected ExtensionObject([Invariant] string name)
            : base(name) {
			RefOnly = false;
		}
		/// <summary>
		/// The collection containing this ExtensionObject.
		/// </summary>
		public ExtensionObjectCollection Container {
			get {
				return (ExtensionObjectCollection)base.Container;
			}
		}
		/// <summary>
		/// The common part of reading an ExtensionObject from XML - doesn't actually do too much at all. :-)
		/// </summary>
		/// <param name="node"></param>
		internal void FromXml(XmlElement node) {
			// Reads the labelkey attribute and leading doc elements, leaving child on the first
			// element after them.
			FromXml(node, out XmlElement? child);
			// Each remaining child is only visited so any failure on it carries that element as
			// context; extensions are handled afterwards.
			for (; child != null; child = (XmlElement?)child.NextSibling) {
				try {
					_ = child.Name == "extension";
				} catch (System.Exception e) {
					throw Exception.AddContext(e, child);
				}
			}
			// Extension elements are dispatched here by name, so a derived class that doesn't
			// override FromXmlExtension rejects any extension it is given.
			FromXmlExtensions(node);
		}
		public void MergeFrom(ExtensionObject from, IDictionary<TypeInfo.TypeInfo, TypeInfo.TypeInfo> namedTypeMappings) {
			MergeFrom(from, namedTypeMappings, false);
		}
		internal void MergeFromService(ExtensionObject from, IDictionary<TypeInfo.TypeInfo, TypeInfo.TypeInfo> namedTypeMappings) {
			MergeFrom(from, namedTypeMappings, true);
		}
		/// <summary>
		/// treatSrcAsService and namedTypeMappings are not consulted here; only the extensions are
		/// merged.
		/// </summary>
		private void MergeFrom(ExtensionObject from, IDictionary<TypeInfo.TypeInfo, TypeInfo.TypeInfo> namedTypeMappings, bool treatSrcAsService) {
			try {
				MergeExtensionsFrom(from);
			} catch (System.Exception e) {
				// Wraps any failure with the object's name and class so the message says which
				// extension object could not be merged.
				throw new GeneralException(e, KB.K("Cannot merge {1} extension object '{0}'"), Name, Classname);
			}
		}
		protected virtual void MergeExtensionsFrom(ExtensionObject from) {
		}
		protected XmlNode ToXml(XmlDocument root, Database.FormatFlags flags) {
			// Written as an extension element whose class attribute records Classname, which
			// creation needs alongside the name.
			XmlElement node = ToXml("extension", root, flags);
			node.SetAttribute("class", Classname);
			return node;
		}
	}
}
