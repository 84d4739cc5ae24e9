namespace Dalsavik.Libraries.XAF.Database.Layout {
	#region Global/Local Named Type Definitions and Mappings
	using System;
	using Dalsavik.Libraries.TypeInfo;
	using Dalsavik.Libraries.Translation;
	using System.Collections;
	using System.Text;
	using Dalsavik.Libraries;
	using System.Xml;
	using Dalsavik.Libraries.Xml;
	using Dalsavik.Libraries.Collections;
	using System.Collections.Generic;
	using static Dalsavik.Libraries.Translation.GeneralKeyBuilder;

	/// <summary>
	/// A NamedTypeCollection is a "Database Dictionary".
	/// </summary>
	public class NamedTypeCollection : System.Collections.IEnumerable {
		internal NamedTypeCollection() {
			ByName = new Hashtable();
			ByType = new Hashtable();
		}

		/// <summary>
		/// Add a new entry to this dictionary with a certain name, which it returns. If an entry already existed under
		/// that name, the existing entry is returned and no new entry is made.
		/// </summary>
		/// <remarks>
		/// This is used in two places:
		/// 1) The schema definition initialization code uses this to create named types with a name. Generally, there is NO
		/// existing entry in these cases because names are selected so as not to overlap. In some cases, however,
		/// schema code may re-declare existing named types - they may only redeclare existing types to the same type, no
		/// attempt is made to detect this because this bit of code is typically part of automatically generated code anyway
		/// 2) A schema customization file may reference a previously existing type Name.
		/// This is handled by using SchemaDef.TypeDictionary[name] style addressing.
		/// </remarks>
		public NamedType Add(string name) {
			// Names are stored by their lower-case form, so lookups ignore case. The first
			// spelling given is the one kept in Name.
			var lower_case = name.ToLower();
			// A repeated name returns the existing entry unchanged. Its Type is not reset here, so
			// a redeclaration keeps whatever type was assigned first.
			if (ByName[lower_case] != null)
				return this[name];
			NamedType n = new NamedType(this, name);
			ByName[lower_case] = n;
			return n;
		}

		/// <summary>
		/// Lookup a NamedType entry by Name.
		/// </summary>
		public NamedType this[[Invariant]string name] {
			get {
				// The indexer lowercases the key as Add does, so "NInt16" and "nint16" find the
				// same entry. A missing name returns null rather than throwing.
				return (NamedType) ByName[name.ToLower()];
			}
		}

		/// <summary>
		/// Lookup a named type entry by TypeInfo. Typically this returns null, though has a add-on use by the XML encoding code.
		/// </summary>
		public NamedType this[TypeInfo ty] {
			get {
				// Only types assigned through NamedType.Type are present. Any other TypeInfo, such
				// as an anonymous one, returns null.
				return (NamedType) ByType[ty];
			}
		}

		/// <summary>
		/// Called to maintain the Type<->NamedType mapping table.
		/// The NamedType.Type property calls it...
		/// </summary>
		internal void ReviseType(NamedType ty, TypeInfo oldtype, TypeInfo newtype) {
			// The old type's slot is set to null rather than removed, so a reverse lookup on it
			// returns null instead of this entry.
			if (oldtype != null)
				ByType[oldtype] = null;
			// If two NamedTypes are given the same TypeInfo, the later assignment wins the reverse
			// mapping.
			ByType[newtype] = ty;
		}

		/// <summary>
		/// Allows to iterate NamedTypes in the ByName Hashtable.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() {
			// The enumeration follows Hashtable order, not declaration order, so anything that
			// writes entries out in this order is not stable across runs.
			return (ByName.Values.GetEnumerator());
		}

		/// <summary>
		/// Map names ("nint16", for example) to TypeInfo values
		/// </summary>
		private Hashtable ByName;

		/// <summary>
		/// Map TypeInfo values back to names (typically will fail for anonymous types like Link(...)
		/// </summary>
		private Hashtable ByType;
	}

	/// <summary>
	/// A NamedType is a Named entry in the schema dictionary for a specific Type declaration.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Typically Named types are defined in the schema and then referred to in column (field) declarations in give
	/// the column a specific type.
	/// </para>
	/// <para>
	/// The Type of a NamedType may be changed after its creation, and until the schema is made read-only. This allows
	/// us to define the initial schema recursively, for cases like Link(...) to tables that refer to the current table
	/// itself (which is the usual way with the XMLDataDictionary we use).
	/// </para>
	/// </remarks>
	public class NamedType {
		/// <summary>
		/// The Name of the type declaration. This must not be changed after the NamedType is created.
		/// </summary>
		public string Name;

		/// <summary>
		/// The TypeInfo value for this type declaration - usually an instance of a Type class (which itself pulls the name
		/// and the actual meaningful details from inner DataType structures).
		/// </summary>
		private TypeInfo pType;

		/// <summary>
		/// For Schema definition files, the following may contain a human readable description of this type so
		/// as to remind users of the meaning of the schema type. For example, a tiny_nonempty_text is just "text(1,1)" and the
		/// extra part of the name is meant as a hint that an empty string should not be used.
		/// </summary>
		public string Doc;

		/// <summary>
		/// This is the dictionary that created this entry. The Type setter uses it to keep the
		/// reverse map in step with pType.
		/// </summary>
		private NamedTypeCollection Container;

		internal NamedType(NamedTypeCollection cont, string name) {
			Container = cont;
			Name = name;
		}

		//! The "Type" property is reviseable at any time - typically one uses this during schema definition to define Named Type recursively
		/// <summary>
		/// Get or set the current codification of the value type that is described by this type declaration. This must not be null.
		/// </summary>
		public TypeInfo Type {
			get {
				return pType;
			}
			set {
				// The container must be told before pType changes, because it needs the old value
				// to clear its stale reverse mapping.
				Container.ReviseType(this, pType, value);
				pType = value;
			}
		}

		internal void FromXml(TypeInfoBuilder context, XmlNode node) {
			try {
				// A missing "type" attribute makes a.Value throw. The catch below wraps that error
				// with the type's name.
				XmlAttribute a = node.Attributes[I("type")];
				Type = context.FromText(a.Value);
				foreach (XmlNode e in node) {
					// Only the first child's value of a doc element is taken. An empty <doc/> has
					// no FirstChild and fails inside the try.
					if (e.Name == I("doc"))
						Doc = e.FirstChild.Value;
				}
			}
			catch (System.Exception ex) {
				throw new GeneralException(ex, KB.K("Error defining named type '{0}'"), Name);
			}
		}
		internal XmlNode ToXml(XmlDocument root, Database.FormatFlags flags) {
			XmlElement node = root.CreateElement(I("type"), Database.XmlNamespace);
			node.SetAttribute(I("name"), Name);
			StringBuilder typename = new StringBuilder();
			// The includeFormatting argument is passed on but NameToStringBuilderFromTypeInfo does
			// not use it, so the flag has no effect on the written type text.
			ValueType.NameToStringBuilderFromTypeInfo(typename, this.Type, (flags & Database.FormatFlags.IncludeTypeFormatting) != 0);
			node.SetAttribute(I("type"), typename.ToString());
			// Doc is written only when the flag asks for it and a description exists, so reading
			// back output made without IncludeDoc leaves Doc null.
			if ((flags & Database.FormatFlags.IncludeDoc) != 0 && Doc != null) {
				XmlElement doc = root.CreateElement(I("doc"), Database.XmlNamespace);
				doc.AppendChild(root.CreateTextNode(Doc));
				node.AppendChild(doc);
			}
			return (node);
		}
	}

	/// <summary>
	/// Used to declare named types
	/// </summary>
	public abstract class ValueType {
		/// <summary>
		/// Get our the schema-defined name for a TypeInfo value. This will usually return the correct value for non-anonymous TypeInfo's.
		/// </summary>
		public static string NameFromTypeInfo(TypeInfo from) {
			return from.ToTypeSpecification();
		}


		/// <summary>
		/// Put out the schema-defined name for a TypeInfo value onto the end of a string builder. This will usually return the appropriate type value for non-anonymous TypeInfo's.
		/// </summary>
		public static void NameToStringBuilderFromTypeInfo(StringBuilder sb, TypeInfo from, bool includeFormatting) {
			from.ToTypeSpecification(sb);
		}
	}
	#endregion
}
