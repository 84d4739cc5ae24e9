using System.Xml.Schema;
using System.Xml;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Text.RegularExpressions;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Xml;
using System;
using System.Diagnostics.CodeAnalysis;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.ValueTypes;

namespace Dalsavik.Libraries.XAF.Database.Layout
{
	using TypeInfo = Dalsavik.Libraries.TypeInfo.TypeInfo;

	/// <summary>
	/// An abstract representation of the components of a database and their relationships.
	/// </summary>
	public partial class Database {
		private TableCollection pTables;
		private FieldCollection pVariables;
		private NamedTypeCollection pTypes;
		private ExtensionObjectCollection pExtensionObjects;
		public string Name;
		private string LabelContext;
		private ParseTreeGenerator pParseGenerator;
		private DBTypeInfoBuilder pContext;
		/// <summary>
		/// The constructor.
		/// </summary>
		/// <remarks>
		/// Creates new collections for managing Tables, Variables, and NamedTypes.
		/// </remarks>
		public Database() {
			pTables = new TableCollection(this);
			pVariables = new FieldCollection(this);
			pTypes = new NamedTypeCollection();
			pExtensionObjects = new ExtensionObjectCollection(this);
		}
		/// <summary>
		/// The Table content of a database.
		/// </summary>
		/// <value>A TableCollection containing the description of all the Tables in the Database</value>
		/// <remarks>
		/// This structure is primarily used during the definition, conversion, and presentation of databases.
		/// </remarks>
		public TableCollection Tables {
			get {
				return pTables;
			}
		}
		/// <summary>
		/// The Variable content of  a database.
		/// </summary>
		/// <value>A FieldCollection containing the description of all the Variables in the Database.</value>
		/// <remarks>
		/// This structure is primarily used during the definition, conversion, and presentation of databases.
		/// </remarks>
		public FieldCollection Variables {
			get {
				return pVariables;
			}
		}
		/// <summary>
		/// The NamedTypes in a database.
		/// </summary>
		/// <value>A NamedTypeCollection containing the description of all the NamedTypes in the Database</value>
		/// <remarks>
		/// This structure is primarily used during the definition, conversion, and presentation of databases.
		/// </remarks>
		public NamedTypeCollection Types {
			get {
				return pTypes;
			}
		}
		/// <summary>
		/// The extension objects defined by extensions to the database.
		/// </summary>
		public ExtensionObjectCollection ExtensionObjects {
			get {
				return pExtensionObjects;
			}
		}

		/// <summary>
		/// The error label key context to be used when labeling the fields of this database's tables and variables
		/// </summary>
		public ContextReference LabelContextReference {
			get {
				return ContextReference.New(LabelContext ?? Name);
			}
		}
		/// <summary>
		/// The parse tree generator to use when parsing expressions in the computed columns of this database's tables
		/// </summary>
		public ParseTreeGenerator ParseGenerator {
			get {
				if (pParseGenerator == null)
					pParseGenerator = CreateParseGenerator();
				return pParseGenerator;
			}
		}
		/// <summary>
		/// Creates the parse tree generator for this database.
		/// </summary>
		/// <returns></returns>
		protected ParseTreeGenerator CreateParseGenerator() {
			return new ParseTreeGenerator(this);
		}
		/// <summary>
		/// Metafunction to create a Table instance.
		/// </summary>
		/// <returns>An instance of the class Table (or derivation) with the features discovered in the enclosing database definition.</returns>
		/// <remarks>
		/// The system uses this function to create instances of Tables during the creation of an Database.
		/// The derived classes can override the Metafunction to supply instances of derived classes of Table that
		/// add functaionality to the core. Consider creating derivation of Database that also creates 
		/// derivations of Table that collaborate to implement those features.
		/// </remarks>
		public virtual Table CreateTable([Invariant] string name) {
			return new Table(name);
		}
		/// <summary>
		/// Metafunction to create a Field instance.
		/// </summary>
		/// <returns>An instance of the class Field (or derivation) with the features discovered in the enclosing database definition.</returns>
		/// <remarks>
		/// The system uses this function to create instances of Fields during the creation of an Database.
		/// The derived classes can override the Metafunction to supply instances of derived classes of Field that
		/// add functaionality to the core. Consider creating derivation of Database that also creates 
		/// derivations of Field that collaborate to implement those features.
		/// </remarks>
		public virtual Field CreateField([Invariant]string name) {
			return new Field(name);
		}
		public virtual ExtensionObject CreateExtensionObject([Invariant]string name, [Invariant] string classname) {
			throw new GeneralException(KB.K("Unrecognized extension object class '{0}'"), classname);
		}
		/// <summary>
		/// Metafunction to create a UniqueConstraint instance.
		/// </summary>
		/// <returns>An instance of the class UniqueConstraint (or derivation) with the features discovered in the enclosing database definition.</returns>
		/// <remarks>
		/// The system uses this function to create instances of UniqueConstraints during the creation of an Database.
		/// The derived classes can override the Metafunction to supply instances of derived classes of UniqueConstraint
		/// that add functaionality to the core. Consider creating derivation of Database that also creates 
		/// derivations of UniqueConstraint that collaborate to implement those features.
		/// </remarks>
		public virtual UniqueConstraint CreateUniqueConstraint(ConstraintCollection container, bool is_unique, string indexif_expr, System.Collections.ArrayList fields) {
			return new UniqueConstraint(container, is_unique, indexif_expr, fields);
		}
		/// <summary>
		/// Metafunction to create a ForeignConstraint instance.
		/// </summary>
		/// <returns>An instance of the class ForeignConstraint (or derivation) with the features discovered in the enclosing database definition.</returns>
		/// <remarks>
		/// The system uses this function to create instances of ForeignConstraints during the creation of an Database.
		/// The derived classes can override the Metafunction to supply instances of derived classes of ForeignConstraint
		/// that add functaionality to the core. Consider creating derivation of Database that also creates 
		/// derivations of ForeignConstraint that collaborate to implement those features.
		/// </remarks>
		public virtual ForeignConstraint CreateForeignConstraint(ConstraintCollection container, ForeignConstraint.LinkageTypes linkageType, System.Collections.ArrayList fields, UniqueConstraint uc) {
			return new ForeignConstraint(container, linkageType, fields, uc);
		}
		/// <summary>
		/// Metafunction to create a Field instance that will reside in the Variables collection.
		/// </summary>
		/// <returns>An instance of the class Field (or derivation) with the features discovered in the enclosing database definition (note as above that this is <i>not</i> a "Variable" but rather a "Field"). </returns>
		/// <remarks>
		/// The system uses this function to create instances of Fields during the creation of an Database. 
		/// Although the function named 'CreateVariable' it <i>actually</i> creates an instance of a "Field" the life-time of which instantiated Field will belong to this Database' Variables-collection as opposed to the life-time of a Table-collection.
		/// 
		/// The derived classes can override the Metafunction to supply instances of derived classes of Field that
		/// add functaionality to the core. Consider creating derivation of Database that also creates 
		/// derivations of Field that collaborate to implement those features.
		/// </remarks>
		public virtual Field CreateVariable([Invariant]string name) {
			return new Field(name);
		}
		Dalsavik.Libraries.TypeInfo.TypeInfo GetTypeInfoForXmlSchemaType(XmlSchemaType type) {
			XmlSchemaSimpleType st = type as XmlSchemaSimpleType;
			if (st == null)
				throw new GeneralException(KB.K("Type is not an XML Schema Simple Type"));
			if (st.DerivedBy != XmlSchemaDerivationMethod.Restriction)
				throw new GeneralException(KB.K("Type is a <simple_type> not derived by <restriction>"));
			XmlSchemaSimpleTypeRestriction str = (XmlSchemaSimpleTypeRestriction)st.Content;
			if (str.BaseType != null)
				throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of a non-builtin XML schema type"));
			if (str.BaseTypeName.Namespace != "http://www.w3.org/2001/XMLSchema")
				throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of a type in unknown namespace '{0}'"), str.BaseTypeName.Namespace);
			return null;
		}
		Dalsavik.Libraries.TypeInfo.TypeInfo GetXmlSchemaType(XmlQualifiedName tname, XmlSchemaType st, XmlSchema schema) {
			XmlSchemaSimpleType xst = st as XmlSchemaSimpleType;
			if (xst == null)
				throw new GeneralException(KB.K("Type is not a <simple_type> or a built-in XML Schema type"));
			if (xst.DerivedBy != XmlSchemaDerivationMethod.Restriction)
				throw new GeneralException(KB.K("Type is a <simple_type> not derived by <restriction>"));
			XmlSchemaSimpleTypeRestriction str = (XmlSchemaSimpleTypeRestriction)xst.Content;
			if (str.BaseType != null)
				throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of a non-builtin XML schema type"));
			if (str.BaseTypeName.Namespace != "http://www.w3.org/2001/XMLSchema")
				throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of a type in unknown namespace '{0}'"), str.BaseTypeName.Namespace);
			return GetXmlRestrictedType(str.BaseTypeName.Name, str.Facets, str.Annotation);
		}
		Dalsavik.Libraries.TypeInfo.TypeInfo GetXmlRestrictedType(string basename, XmlSchemaObjectCollection facets, XmlSchemaAnnotation annotations) {
			XmlNode typeannot = CheckXmlAnnotations(annotations, true, "type")[0];
			if (typeannot != null) {
				CheckXmlAnnotations(annotations, false, "type");
				int nonxsdAttrCount = typeannot.Attributes.Count;
				foreach (XmlAttribute xatt in typeannot.Attributes)
					if (xatt.Prefix == "")
						nonxsdAttrCount--;
				XmlAttribute typeAttr = typeannot.Attributes["type"];
				if (nonxsdAttrCount != 1 || typeAttr == null)
					throw new GeneralException(KB.K("<type> annotation must have only a type= attribute"));
				return Context.FromText(typeAttr.Value);
			}
			if (basename == "string") {
				int maxLength = -1;
				if (facets != null)
					foreach (XmlSchemaFacet xsf in facets) {
						if (xsf is XmlSchemaMaxLengthFacet)
							try {
								maxLength = int.Parse(xsf.Value);
							} catch (System.Exception e) {
								throw new GeneralException(e, KB.K("Type is a <simple_type> that is a <restriction> of {0}:string but has invalid maxlength facet setting '{1}'"), "http://www.w3.org/2001/XMLSchema", xsf.Value);
							}
						else if (xsf is XmlSchemaWhiteSpaceFacet) {
							// we just ignore these since we don't know what to do with them anyway
							if (xsf.Value != "collapse" && xsf.Value != "preserve")
								throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of {0}:string but has unknown whitespace facet setting '{1}'"), "http://www.w3.org/2001/XMLSchema", xsf.Value);
						} else
							throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of {0}:string but has unknown facet '{1}'"), "http://www.w3.org/2001/XMLSchema", xsf.GetType());
					}
				return maxLength >= 4000 ? new StringTypeInfo(1, uint.MaxValue, uint.MaxValue, true, true, true) : new StringTypeInfo(1, (uint)maxLength, 0, true, true, true);
			}
			if (basename == "boolean") {
				if (facets != null && facets.Count != 0)
					throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of {0}:boolean but has unknown facets"), "http://www.w3.org/2001/XMLSchema");
				return new BoolTypeInfo(true);
			}
			if (basename == "decimal") {
				if (facets != null && facets.Count != 0)
					throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of {0}:decimal but has unknown facets"), "http://www.w3.org/2001/XMLSchema");
				// This doesn't quite capture the intent, but it's the best restriction we can make.
				return new CurrencyTypeInfo(new decimal(1, 0, 0, false, 2), 
					new decimal(0, int.MinValue, 0, true, 0x04),
					new decimal(-1, int.MaxValue, 0, false, 0x04),
					true);
			}
			if (basename == "dateTime") {
				if (facets != null && facets.Count != 0)
					throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of {0}:dateTime but has unknown facets"), "http://www.w3.org/2001/XMLSchema");
				return new DateTimeTypeInfo(300, DateTime.MinValue, DateTime.MaxValue, true);
			}
			if (basename == "date") {
				if (facets != null && facets.Count != 0)
					throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of {0}:dateTime but has unknown facets"), "http://www.w3.org/2001/XMLSchema");
				return new DateTimeTypeInfo(new TimeSpan(1, 0, 0, 0), DateTime.MinValue, DateTime.MaxValue, true);
			}
			if (basename == "duration") {
				if (facets != null && facets.Count != 0)
					throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of {0}:duration but has unknown facets"), "http://www.w3.org/2001/XMLSchema");
				return new IntervalTypeInfo(300, TimeSpan.MinValue, TimeSpan.MaxValue, true);
			}
			int i;
			for (i = 0; i < XmlIntegralTypeAttributes.Length; ++i)
				if (XmlIntegralTypeAttributes[i].Name == basename)
					break;
			if (i < XmlIntegralTypeAttributes.Length) {
				if (facets == null)
					return XmlIntegralTypeAttributes[i].Type;
				else {
					object min = null;
					object max = null;
					// If the XSD restricted an Integral value type then we can hope to have a IntegralTypeInfo whose range is restricted the same way
					foreach (XmlSchemaObject xso in facets) {
						XmlSchemaFacet xsf = (XmlSchemaFacet)xso;
						if (xsf is XmlSchemaMinExclusiveFacet)
							try {
								min = long.Parse(((XmlSchemaMinExclusiveFacet)xsf).Value) + 1;
							} catch (OverflowException) {
								min = ulong.Parse(((XmlSchemaMinExclusiveFacet)xsf).Value) + 1;
							}
						else if (xsf is XmlSchemaMinInclusiveFacet)
							try {
								min = long.Parse(((XmlSchemaMinInclusiveFacet)xsf).Value);
							} catch (OverflowException) {
								min = ulong.Parse(((XmlSchemaMinInclusiveFacet)xsf).Value);
							}
						else if (xsf is XmlSchemaMaxExclusiveFacet)
							try {
								max = long.Parse(((XmlSchemaMaxExclusiveFacet)xsf).Value) - 1;
							} catch (OverflowException) {
								max = ulong.Parse(((XmlSchemaMaxExclusiveFacet)xsf).Value) - 1;
							}
						else if (xsf is XmlSchemaMaxInclusiveFacet)
							try {
								max = long.Parse(((XmlSchemaMaxInclusiveFacet)xsf).Value);
							} catch (OverflowException) {
								max = ulong.Parse(((XmlSchemaMaxInclusiveFacet)xsf).Value);
							}
						else
							throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of {0}:{1} but has unknown facet '{2}'"), "http://www.w3.org/2001/XMLSchema", basename, xsf.GetType());
					}
					return XmlIntegralTypeAttributes[i].Type.IntersectCompatible(new IntegralTypeInfo(true, min, max));
				}
			}
			if (facets == null)
				throw new GeneralException(KB.K("Type is an unhandled builtin XML schema type {0}:{1}"), "http://www.w3.org/2001/XMLSchema", basename);
			else
				throw new GeneralException(KB.K("Type is a <simple_type> that is a <restriction> of an unhandled builtin XML schema type {0}:{1}"), "http://www.w3.org/2001/XMLSchema", basename);
		}
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This functionality is primarily massive if-statements or switch statements due to the amazing data customization of XMLSchemas. The complexity is that of the function rather than that of the programming resulting in the function")]
		static XmlNode[] CheckXmlAnnotations(XmlSchemaAnnotation annotations, bool allowOthers, [Invariant] params string[] accepted) {
			var result = new XmlNode[accepted.Length];
			if (annotations != null)
				foreach (XmlSchemaObject child in annotations.Items) {
					XmlSchemaAppInfo appi = child as XmlSchemaAppInfo;
					if (appi != null && appi.Markup != null && appi.Markup.Length > 0)
						foreach (XmlNode curb in appi.Markup) {
							XmlElement cure = curb as XmlElement;
							if (cure != null && cure.NamespaceURI == XmlNamespace) {
								int i;
								for (i = accepted.Length - 1; i >= 0; --i)
									if (accepted[i] == cure.LocalName) {
										if (result[i] != null)
											throw new GeneralException(KB.K("Annotation <{0}:{1}> is specified more than once"), cure.NamespaceURI, cure.LocalName);
										result[i] = curb;
										foreach (XmlNode chn in curb)
											if (chn.NodeType != XmlNodeType.Comment && chn.NodeType != XmlNodeType.SignificantWhitespace && chn.NodeType != XmlNodeType.Whitespace)
												throw new GeneralException(KB.K("Annotation <{0}:{1}> cannot have content"), cure.NamespaceURI, cure.LocalName);
										break;
									}
								if (!allowOthers && i < 0)
									throw new GeneralException(KB.K("Annotation <{0}:{1}> is not recognized in this context"), cure.NamespaceURI, cure.LocalName);
							}
						}
				}
			return result;
		}

		Dalsavik.Libraries.TypeInfo.TypeInfo GetXmlSchemaTypeByName(XmlQualifiedName tname, XmlSchemaType st, XmlSchema schema, decimal minOccurs) {
			bool allowNull;
			if (minOccurs == decimal.Zero)
				allowNull = true;
			else if (minOccurs == decimal.One)
				allowNull = false;
			else
				throw new GeneralException(KB.K("Field has an invalid MinOccurs of {0}"), minOccurs);
			TypeInfo t = GetXmlSchemaType(tname, st, schema);
			if (tname != null && tname.Namespace == schema.TargetNamespace) {
				NamedType nt = Types[tname.Name];
				if (nt != null && nt.Type.SubtypeOf(t) && t.SubtypeOf(nt.Type))
					t = nt.Type;
			}
			if (allowNull && !t.AllowNull)
				return t.UnionCompatible(NullTypeInfo.Universe);
			else if (!allowNull && t.AllowNull)
				return t.IntersectCompatible(ObjectTypeInfo.NonNullUniverse);
			return t;
		}
		/// <summary>
		/// Construct the internal representation of a database from an XmlSchema definition
		/// </summary>
		/// <param name="schema">The XmlSchema that describes the database</param>
		public void LoadFromXmlSchema(XmlSchema schema) {
			if (schema.Elements.Count > 1)
				throw new GeneralException(KB.K("Database schema contains more than one top-level (dataset) element"));
			IEnumerator ienumType = schema.Elements.Values.GetEnumerator();
			ienumType.MoveNext();
			XmlSchemaElement ds = (XmlSchemaElement)ienumType.Current;
			if (!(ds.SchemaType is XmlSchemaComplexType))
				throw new GeneralException(KB.K("DataSet element is not a <complex_type>"));
			XmlSchemaChoice cm = ((XmlSchemaComplexType)ds.SchemaType).Particle as XmlSchemaChoice;
			if (cm == null)
				throw new GeneralException(KB.K("DataSet element <complex_type> is not a <choice>"));
			foreach (XmlSchemaType ostd in schema.SchemaTypes.Values) {
				if (ostd is XmlSchemaSimpleType) {
					XmlSchemaSimpleType stype = (XmlSchemaSimpleType)ostd;
					if (stype.QualifiedName.Namespace != schema.TargetNamespace)
						continue;
					string name;
					if (Types[name = stype.Name] == null) {
						TypeInfo t = null;
						try {
							t = GetXmlSchemaType(null, stype, schema);
							Types.Add(name).Type = t;
						} catch (System.Exception e) {
							throw new GeneralException(e, KB.K("Unable to define type '{0}'"), name);
						}
					}
				}
			}
			if (ds.QualifiedName != null)
				Name = ds.QualifiedName.ToString();
			foreach (XmlSchemaObject eo in cm.Items) {
				XmlSchemaElement telem = (XmlSchemaElement)eo;
				if (!(telem.SchemaType is XmlSchemaComplexType))
					throw new GeneralException(KB.K("Table '{0}' element is not a <complex_type>"), telem.Name);
				XmlSchemaSequence csq = ((XmlSchemaComplexType)telem.SchemaType).Particle as XmlSchemaSequence;
				if (csq == null)
					throw new GeneralException(KB.K("Table '{0}' element <complex_type> is not a <sequence>"), telem.Name);
				Table tbl = Tables.Add(telem.Name);
				tbl.Defaults = BoolOption.True;
				tbl.Log = BoolOption.False;
				foreach (XmlSchemaObject eo2 in csq.Items) {
					XmlSchemaElement felem = (XmlSchemaElement)eo2;
					Field f = tbl.Fields.Add(felem.Name);
					try {
						f.ReadType = f.WriteType = GetXmlSchemaTypeByName(felem.SchemaTypeName, felem.ElementSchemaType, schema, felem.MinOccurs);
					} catch (System.Exception e) {
						throw new GeneralException(e, KB.K("Cannot determine type for field '{0}.{1}'"), telem.Name, felem.Name);
					}
				}
			}
			Hashtable ucons = new Hashtable();
			Hashtable pkcons = new Hashtable();

			// Scan the database once to:
			// * find unique constraints defining the primary keys for each table, to make a second loop based on the constraints
			// easier to write, and
			// * find all the unique constraints, to be able to bind foreign constraints to the target of each <keyref>
			foreach (XmlSchemaObject eo in ds.Constraints) {
				XmlSchemaIdentityConstraint scons = (XmlSchemaIdentityConstraint)eo;
				if (!(scons is XmlSchemaKey) && !(scons is XmlSchemaUnique)) {
					if (!(scons is XmlSchemaKeyref))
						throw new GeneralException(KB.K("Constraint '{0}' has unknown type '{1}'"), scons.Name, scons.GetType());
					continue;
				}
				bool ispk = false;
				string name = scons.Name;
				if (scons.UnhandledAttributes != null)
					for (int i = scons.UnhandledAttributes.Length - 1; i >= 0; --i) {
						XmlAttribute xatt = scons.UnhandledAttributes[i];
						if (xatt.NamespaceURI == "urn:schemas-microsoft-com:xml-msdata")
							if (xatt.LocalName == "PrimaryKey") {
								if (xatt.Value == "true")
									ispk = true;
								else if (xatt.Value == "false")
									ispk = false;
								else
									throw new GeneralException(KB.K("Unrecognized value '{0}' on PrimaryKey attribute of constraint '{1}'"), xatt.Value, scons.Name);
							} else if (xatt.LocalName == "ConstraintName") {
								if (xatt.Value != name)
									throw new GeneralException(KB.K("Cannot handle ConstraintName different from '{0}' on <key> or <unique>"), name);
							} else
								throw new GeneralException(KB.K("Unrecognized attribute '{0}' on <key> or <unique>"), xatt.LocalName);
					}
				XmlSchemaElement tblelem = ResolveSingularXPath(scons.Selector.XPath, ds);
				Table link = Tables[tblelem.Name];
				if (link == null)
					throw new GeneralException(KB.K("Cannot find table referenced by <key> <selector>"));
				UniqueConstraint cuc;
				{
					ArrayList cfld = GetConstrainedFields(link, scons, tblelem);
					if (ispk) {
						pkcons.Add(scons.QualifiedName, cfld);
						if (cfld.Count != 1)
							throw new GeneralException(KB.K("Constraint '{0}': only single-field primary keys are supported"), scons.Name);
						if (link.Id != null)
							throw new GeneralException(KB.K("Constraint '{0}': primary key is already defined as field '{1}'"), scons.Name, link.Id.Name);
						link.SetIdName(((Field)(cfld[0])).Name);
						cuc = link.Id.UConstrainedBy;
					} else {
						ucons.Add(scons.QualifiedName, new System.Collections.ArrayList(cfld));
						cuc = link.Constraints.AddUnique(true, null, cfld);
					}
				}
				cuc.Name = name;
			}
			foreach (Table t in Tables)
				if (t.Id == null)
					throw new GeneralException(KB.K("No primary key defined for table '{0}'"), t.Name);

			// Scan the database a second time to find <keyref> constraints
			// These must be scanned after all <key> constraints have been defined because a foreign key may very well
			// precede the definition of its target.
			foreach (XmlSchemaObject eo in ds.Constraints) {
				XmlSchemaIdentityConstraint scons = (XmlSchemaIdentityConstraint)eo;
				if (!(scons is XmlSchemaKeyref))
					continue;
				ForeignConstraint fc;
				string name = scons.Name;
				Xml.BoolOption linktype = BoolOption.True;
				if (scons.UnhandledAttributes != null)
					for (int i = scons.UnhandledAttributes.Length - 1; i >= 0; --i) {
						XmlAttribute xatt = scons.UnhandledAttributes[i];
						if (xatt.NamespaceURI == "urn:schemas-microsoft-com:xml-msdata")
							if (xatt.LocalName == "ConstraintName") {
								if (xatt.Value != name)
									throw new GeneralException(KB.K("Cannot handle ConstraintName different from '{0}' on <keyref>"), name);
							} else if (xatt.LocalName == "UpdateRule") {
									if (xatt.Value != "Cascade")
										throw new GeneralException(KB.K("Cannot handle UpdateRule '{0}' on <keyref>"), xatt.Value);
							} else if (xatt.LocalName == "DeleteRule") {
									if (xatt.Value == "None")
										linktype = BoolOption.False;
									else if (xatt.Value == "Cascade")
										linktype = BoolOption.True;
									else
										throw new GeneralException(KB.K("Cannot handle DeleteRule '{0}' on <keyref>"), xatt.Value);
							} else if (xatt.LocalName == "AcceptRejectRule") {
									if (xatt.Value != "None")
										throw new GeneralException(KB.K("Cannot handle AcceptRejectRule '{0}' on <keyref>"), xatt.Value);
							} else if (xatt.LocalName == "ConstraintOnly") {
									if (xatt.Value != "false")
										throw new GeneralException(KB.K("Cannot handle ConstraintOnly '{0}' on <keyref>"), xatt.Value);
							} else
								throw new GeneralException(KB.K("Unrecognized attribute '{0}' on <keyref>"), xatt.LocalName);
					}
				XmlSchemaElement tblelem = ResolveSingularXPath(scons.Selector.XPath, ds);
				Table link = Tables[tblelem.Name];
				if (link == null)
					throw new GeneralException(KB.K("Cannot find table referenced by <keyref> <selector>"));
				ArrayList refed = (ArrayList)ucons[((XmlSchemaKeyref)scons).Refer];
				if (refed != null) {
					ArrayList cfld = GetConstrainedFields(link, scons, tblelem);
					fc = link.Constraints.AddForeign(ForeignConstraint.LinkageTypes.Unrelated, cfld, new System.Collections.ArrayList(refed));
				} else {
					refed = (ArrayList)pkcons[((XmlSchemaKeyref)scons).Refer];
					if (refed == null)
						throw new GeneralException(KB.K("Constraint '{0}' refers to undefined constraint '{1}'"), scons.Name, ((XmlSchemaKeyref)scons).Refer);
					ArrayList cfld = GetConstrainedFields(link, scons, tblelem);
					fc = link.Constraints.AddForeign(ForeignConstraint.LinkageTypes.Unrelated, cfld, (Table)((Field)(refed[0])).Container.Owner);
				}
				fc.Name = name;
				fc.Cascade = linktype;
			}
		}
		ArrayList GetConstrainedFields(Table link, XmlSchemaIdentityConstraint scons, XmlSchemaElement tblelem) {
			ArrayList result = new ArrayList();
			for (int i = 0; i < scons.Fields.Count; ++i) {
				string refname = ResolveSingularXPath(((XmlSchemaXPath)scons.Fields[i]).XPath, tblelem).Name;
				Field f = link.Fields.Reference(refname);
				result.Add(f);
			}
			return result;
		}
		void FillConstrainedFields(Constraint lcons, XmlSchemaIdentityConstraint scons, XmlSchemaElement tblelem) {
			for (int i = 0; i < scons.Fields.Count; ++i) {
				string refname = ResolveSingularXPath(((XmlSchemaXPath)scons.Fields[i]).XPath, tblelem).Name;
				Field f = lcons.Container.Owner.Fields.Reference(refname);
				lcons.ConstrainedFields.Add(f);
			}
		}
		XmlSchemaElement ResolveSingularXPath(string path, XmlSchemaElement context) {
			string path2;
			if (path.StartsWith(".//"))
				path2 = path.Substring(3);
			else if (path.StartsWith("./"))
				path2 = path.Substring(2);
			else
				path2 = path;
			string[] parts = path2.Split(':');
			if (parts.Length == 1)
				parts = new string[] { "", path2 };
			else if (parts.Length != 2)
				throw new GeneralException(KB.K("Cannot parse namespace prefix in XPath '{0}'"), path);
			XmlSchemaChoice dc = ((XmlSchemaComplexType)context.SchemaType).Particle as XmlSchemaChoice;
			XmlSchemaSequence ds = ((XmlSchemaComplexType)context.SchemaType).Particle as XmlSchemaSequence;
			if (ds != null) {
				for (int i = ds.Items.Count - 1; i >= 0; --i)
					if (((XmlSchemaElement)ds.Items[i]).Name == parts[1])
						return (XmlSchemaElement)ds.Items[i];
			} else if (dc != null)
				for (int i = dc.Items.Count - 1; i >= 0; --i)
					if (((XmlSchemaElement)dc.Items[i]).Name == parts[1])
						return (XmlSchemaElement)dc.Items[i];
			throw new GeneralException(KB.K("Context for XPath '{0}' is neither a choice nor a sequence"), path);
		}
		/// <summary>
		/// Create an XML schema representation of this database.
		/// </summary>
		/// <returns>The XmlSchema instance representing the schema document.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This functionality is primarily massive if-statements or switch statements due to the amazing data customization of XMLSchemas. The complexity is that of the function rather than that of the programming resulting in the function")]
		public XmlSchema ToXmlSchema() {
			XmlSchema schema = new XmlSchema();
			string datasetname = "DataSet";
			string namespacename = "http://tempuri.org/DataSet.xsd";
			if (Name != null) {
				int i = Name.IndexOf(':');
				if (i < 0) {
					datasetname = Name;
					namespacename = "http://tempuri.org/" + datasetname + ".xsd";
				} else {
					if (i < Name.Length - 1)
						datasetname = Name.Substring(i + 1);
					if (i > 0)
						namespacename = Name.Substring(0, i);
				}
			}
			schema.TargetNamespace = namespacename;
			schema.Namespaces.Add("msdata", "urn:schemas-microsoft-com:xml-msdata");
			schema.Namespaces.Add("this", schema.TargetNamespace);
			XmlSchemaElement dse = new XmlSchemaElement();
			XmlDocument xdoc = new XmlDocument();
			XmlAttribute datasetAttr = xdoc.CreateAttribute("msdata", "IsDataSet", "urn:schemas-microsoft-com:xml-msdata");
			datasetAttr.Value = "true";
			dse.UnhandledAttributes = new XmlAttribute[] { datasetAttr };
			dse.Name = datasetname;
			schema.Items.Add(dse);
			XmlSchemaComplexType dsct = new XmlSchemaComplexType();
			dse.SchemaType = dsct;
			XmlSchemaChoice dsc = new XmlSchemaChoice();
			dsc.MaxOccursString = "unbounded";
			dsct.Particle = dsc;
			foreach (Table tbl in Tables) {
				XmlSchemaElement tele = new XmlSchemaElement();
				dsc.Items.Add(tele);
				tele.Name = tbl.Name;
				XmlSchemaComplexType tct = new XmlSchemaComplexType();
				tele.SchemaType = tct;
				XmlSchemaSequence tsq = new XmlSchemaSequence();
				tct.Particle = tsq;
				foreach (Field fld in tbl.Fields) {
					XmlSchemaElement feb = new XmlSchemaElement();
					tsq.Items.Add(feb);
					feb.Name = fld.Name;
					if (fld.EffectiveType.AllowNull)
						feb.MinOccurs = decimal.Zero;
					string typename = null;
					string datatype = null;
					object maxlen = null;
					object minval = null;
					object maxval = null;
					string pattern = null;
					TypeInfo t = fld.EffectiveType;
					if (t is IntegralTypeInfo) {
						IntegralTypeInfo dt = t as IntegralTypeInfo;
						int i;
						for (i = 0; i < XmlIntegralTypeAttributes.Length; ++i)
							if (t.SubtypeOf(XmlIntegralTypeAttributes[i].Type))
								break;
						typename = XmlIntegralTypeAttributes[i].Name;
						if (XmlIntegralTypeAttributes[i].Type.AnyLessThan(dt.NativeMinLimit(null)))
							minval = dt.NativeMinLimit(null);
						if (XmlIntegralTypeAttributes[i].Type.AnyGreaterThan(dt.NativeMaxLimit(null)))
							maxval = dt.NativeMaxLimit(null);
					} else if (t is DateTimeTypeInfo) {
						object epsilon = ((OrderedContinuousTypeInfo)t).Epsilon;
						if (epsilon is MonthSpan || ((TimeSpan)epsilon).Days > 0)
							typename = "date";
						else
							typename = "dateTime";
					} else if (t is StringTypeInfo) {
						StringTypeInfo dt = t as StringTypeInfo;
						typename = "string";
						maxlen = (ulong)(uint)dt.SizeType.NativeMaxLimit(typeof(uint));
						if ((ulong)maxlen == uint.MaxValue)
							maxlen = null;
					} else if (t is BoolTypeInfo) {
						typename = "boolean";
					} else if (t is IdTypeInfo) {
						typename = "string";
						maxlen = 36;
						datatype = "System.Guid";
					} else if (t is CurrencyTypeInfo) {
						typename = "decimal";
					} else if (t is IntervalTypeInfo) {
						typename = "duration";
						if (((OrderedContinuousTypeInfo)t).Epsilon is MonthSpan)
							pattern = @"[^DT]*";
						else
							pattern = @"[^YM]*(T.*)?";
					}
					if (typename != null) {
						if (maxlen != null || minval != null || maxval != null || pattern != null) {
							XmlSchemaSimpleType ssty = new XmlSchemaSimpleType();
							feb.SchemaType = ssty;
							XmlSchemaSimpleTypeRestriction ssr = new XmlSchemaSimpleTypeRestriction();
							ssty.Content = ssr;
							ssr.BaseTypeName = new XmlQualifiedName(typename, "http://www.w3.org/2001/XMLSchema");
							if (maxlen != null) {
								XmlSchemaMaxLengthFacet mlf = new XmlSchemaMaxLengthFacet();
								mlf.Value = maxlen.ToString();
								ssr.Facets.Add(mlf);
							}
							if (minval != null) {
								XmlSchemaMinInclusiveFacet minf = new XmlSchemaMinInclusiveFacet();
								minf.Value = minval.ToString();
								ssr.Facets.Add(minf);
							}
							if (maxval != null) {
								XmlSchemaMaxInclusiveFacet maxf = new XmlSchemaMaxInclusiveFacet();
								maxf.Value = maxval.ToString();
								ssr.Facets.Add(maxf);
							}
							if (pattern != null) {
								XmlSchemaPatternFacet pstf = new XmlSchemaPatternFacet();
								pstf.Value = pattern;
								ssr.Facets.Add(pstf);
							}
						} else
							feb.SchemaTypeName = new XmlQualifiedName(typename, "http://www.w3.org/2001/XMLSchema");
						if (datatype != null) {
							datasetAttr = xdoc.CreateAttribute("msdata", "DataType", "urn:schemas-microsoft-com:xml-msdata");
							datasetAttr.Value = datatype;
							feb.UnhandledAttributes = new XmlAttribute[] { datasetAttr };
						}
					}
				}
			}
			// Now do all unique keys.
			foreach (Table tbl in Tables) {
				foreach (Constraint cons in tbl.Constraints)
					if (cons is UniqueConstraint && ((UniqueConstraint)cons).Unique) {
						XmlSchemaKey xk = new XmlSchemaKey();
						xk.Name = cons.Name == null ? (tbl.Name + cons.ConstrainedFields[0].Name) : cons.Name;
						XmlSchemaXPath xp = new XmlSchemaXPath();
						xp.XPath = "this:" + tbl.Name;
						xk.Selector = xp;
						foreach (Field fld in cons.ConstrainedFields) {
							xp = new XmlSchemaXPath();
							xp.XPath = "this:" + fld.Name;
							xk.Fields.Add(xp);
						}
						if (((UniqueConstraint)cons).IsPrimary) {
							XmlAttribute xa = xdoc.CreateAttribute("msdata", "PrimaryKey", "urn:schemas-microsoft-com:xml-msdata");
							xa.Value = "true";
							xk.UnhandledAttributes = new XmlAttribute[] { xa };
						}
						dse.Constraints.Add(xk);
					}
			}
			// Now do all foreign constraints
			foreach (Table tbl in Tables) {
				foreach (Constraint cons in tbl.Constraints)
					if (cons is ForeignConstraint) {
						XmlSchemaKeyref xk = new XmlSchemaKeyref();
						UniqueConstraint uc = ((ForeignConstraint)cons).Target;
						xk.Refer = new XmlQualifiedName(uc.Name == null ? (uc.Container.Owner.Name + uc.ConstrainedFields[0].Name) : uc.Name, schema.TargetNamespace);
						xk.Name = cons.Name == null ? (tbl.Name + ((ForeignConstraint)cons).Target.Container.Owner.Name) : cons.Name;
						XmlSchemaXPath xp = new XmlSchemaXPath();
						xp.XPath = "this:" + tbl.Name;
						xk.Selector = xp;
						foreach (Field fld in cons.ConstrainedFields) {
							xp = new XmlSchemaXPath();
							xp.XPath = "this:" + fld.Name;
							xk.Fields.Add(xp);
						}
						dse.Constraints.Add(xk);
					}
			}
			return schema;
		}
		/// <summary>
		/// Map a reference to a type declaration in an XML-based database definition to the appropriate TypeInfo.
		/// </summary>
		/// <param name="attr">An XmlAttribute containing a reference to a type declared by a database definition declaring NamedTypes.</param>
		/// <returns>The TypeInfo that reference refers to.</returns>
		/// <remarks>
		/// This function is used to allow an XML-based database definition to declare 'type names' that are used as the value of an attribute
		/// in place of the usual TypeInfo representation.
		/// The root element of an XML-based database definition can contain a list of type definitions that use the same format as the value of the 
		/// type= attribute of the field element to declare a name into the set of type names usable in the rest of the database definition.
		/// </remarks>
		public TypeInfo GetReferencedType(XmlAttribute attr) {
			NamedType t = Types[attr.Value];
			if (t == null)
				return Context.FromText(attr.Value);
			else
				return t.Type;
		}
		internal class DBTypeInfoBuilder : TypeInfoBuilder {
			public Database Database;
			public DBTypeInfoBuilder(Database db) {
				Database = db;
			}
			public Dalsavik.Libraries.TypeInfo.TypeInfo GetTypeFromText(string text) {
				NamedType nt = null;
				if (Database != null)
					nt = Database.Types[text];
				return nt == null ? FromText(text) : nt.Type;
			}
		}

		internal DBTypeInfoBuilder Context {
			get {
				if (pContext == null) {
					pContext = new DBTypeInfoBuilder(this);
				}
				return pContext;
			}
		}
		/// <summary>
		/// Register our assembly's utility resources for use in an XML resolver.
		/// </summary>
		/// <param name="res"></param>
		public static void SetupResolver(Xml.ManifestXmlResolver res) {
			res.RegisterAssembly(Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Initialize a database from an XML-encoded database definition.
		/// </summary>
		/// <param name="uri">A uri (resolvable by the provided resolver) containing a database definition.</param>
		/// <param name="res">An XmlResolver capable of resolving the Uri.</param>
		/// <remarks>
		/// This function adds all the features described in the definition to this database. Typically a new database
		/// would be instantiated before this call and all resutls would remain in the final instance.
		/// 
		/// The most commonly provided feature in a database definition is an element of tag 'table' that
		/// causes an instance of class Table to be added to this.Tables with the name specified by its name= attribute.
		/// </remarks>
		[SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", Justification = "XmlSetSchemaValidation will return a datastructure to which we would assign to to prove our items are seen against the validation, but we do not need it to further do this thing and this is the COMPLETELY standard idiom for this call")]
		public void LoadFromXml([Invariant] string uri, XmlResolver res) {
			XmlSchemaSet oldSchema = DBDefSchemaCollection;
			try {
				// Compiling the schema takes a while, and we want to do it only once. Hence we use a thread-shared collection of schemata.
				if (DBDefSchemaCollection == null)
					DBDefSchemaCollection = Statics.CreateSchemaValidationSchemaSet(new ManifestXmlResolver(Assembly.GetExecutingAssembly()), XmlSchemaURI);
				XmlDocument doc = Statics.ReadXmlDocument(DBDefSchemaCollection, res, uri, "database", XmlNamespace);
				if (doc == null)
					throw new GeneralException(KB.K("Cannot find XAF definition document at uri '{0}'"), uri);
				FromXml(doc.DocumentElement, res);
			} finally {
				// reset to what it was
				if (oldSchema == null)
					DBDefSchemaCollection = null;
			}

		}
		/// <summary>
		/// Add the features described by an XML database definition node to this database, resolving inclusions with the given XmlResolver.
		/// </summary>
		/// <param name="node">The root node of the database definition</param>
		/// <param name="res">The XmlResolver used to resolve included documents</param>
		public void FromXml(XmlNode node, XmlResolver res) {
			FromXml(node, GetInitialInputContext(res));
		}
		/// <summary>
		/// Add the features described by an XML database definition node to this database within an inclusion context. A &lt;merge uri="..."/&gt;
		/// element merges in the database found at its uri, and a &lt;complete/&gt; element completes the layout built so far.
		/// </summary>
		protected void FromXml(XmlNode node, XmlInputContext context) {
			if (node.Attributes["name"] is XmlAttribute name)
				Name = name.Value;
			if (node.Attributes["labelcontext"] is XmlAttribute labelContext)
				LabelContext = labelContext.Value;
			XmlNodeList nodes = node.ChildNodes;
			for (int i = 0; ; ++i) {
				FromXmlMainLoop(ref i, nodes, context);
				if (i >= nodes.Count)
					break;
				XmlElement e = (XmlElement)nodes[i];
				try {
					if (e.Name == "merge") {
						Database included = GetIncludedDatabase(e, context);
						if (included != null)
							MergeFrom(included);
					} else
						FinalizeLayoutChanges();
				} catch (System.Exception ex) {
					throw Exception.AddContext(ex, e);
				}
			}
		}
		/// <summary>
		/// Called when a new database in a hierarchy of defined databases is being accumulated to create an XmlInputContext object that is passed
		/// through the rest of the context of this database population operation.
		/// </summary>
		/// <param name="res">The XmlResolver used to identify content as it appears through out all the inclusions of the hierarchy of the definition.</param>
		/// <returns>The object to pass through the context to hold any context-sensitive state we need (as opposed to the required state that is squirreled away in the Database itself)</returns>
		protected virtual XmlInputContext GetInitialInputContext(XmlResolver res) {
			return new XmlInputContext(res);
		}

		/// <summary>
		/// Called when a new database in a hierarchy of defined databases is being accumulated to create an XmlInputContext object that is passed
		/// through the rest of the context of this database population operation.
		/// </summary>
		/// <param name="outerContext">The XmlInputContext </param>
		/// <returns></returns>
		protected virtual XmlInputContext GetInitialInputContext(XmlInputContext outerContext) {
			return new XmlInputContext(outerContext);
		}
		/// <summary>
		/// Handle an <extension name="foo">content</extension> element
		/// </summary>
		/// <param name="name">The string holding the name of the extension to be handled.</param>
		/// <param name="content">The string holding the content of the element to be processed</param>
		/// <exception cref="NotSupportedException">By default we throw an exception, since this kind of element is likely a new development that needs handling
		/// in a derivation of Database and the normal derived class is changed to handle this form. This only arises when working with a database whose definition
		/// document contains this newer form and references a derived class of Database that does not handle this new case.</exception>
		protected virtual void FromXmlExtension(string name, string content) {
			throw new NotSupportedException(Strings.IFormat("<extension name=\"{0}\"> is unrecognized on <database>", name));
		}
		void FromXmlMainLoop(ref int i, XmlNodeList nodes, XmlInputContext context) {
			while (i < nodes.Count) {
				XmlElement node = (XmlElement)nodes[i];
				try {
					if (node.Name == "table") {
						XmlAttribute att = node.Attributes["name"];
						string name = att.Value;
						if (Tables[name] != null && !Tables[name].RefOnly)
							throw new GeneralException(KB.K("Duplicate table name '{0}'"), name);
						Tables.Add(name).FromXml(node);
					} else if (node.Name == "variable") {
						XmlAttribute att = node.Attributes["name"];
						string name = att.Value;
						if (Variables[name] != null && !Variables[name].RefOnly)
							throw new GeneralException(KB.K("Duplicate variable name '{0}'"), att.Value);
						Variables.Add(att.Value).FromXml(node);
					} else if (node.Name == "type") {
						XmlAttribute att = node.Attributes["name"];
						if (Types[att.Value] != null)
							throw new GeneralException(KB.K("Duplicate type name '{0}'"), att.Value);
						Types.Add(att.Value).FromXml(Context, node);
					} else if (node.Name == "types") {
						if (context.Resolver == null)
							throw new GeneralException(KB.K("<types> directives are not allowed"));
						Database included = null;
						try {
							included = GetIncludedDatabase(node, context);
						} catch (System.Exception ex) {
							throw new GeneralException(ex, KB.K("Error while reading target of <types> directive"));
						}
						if (included != null)
							try {
								MergeTypesFrom(included);
							} catch (System.Exception ex) {
								throw new GeneralException(ex, KB.K("Error while merging types from <types> database"));
							}
					} else if (node.Name == "include") {
						XmlDocument doc = GetIncludedDocument(node, context);
						int j = 0;
						FromXmlMainLoop(ref j, doc.DocumentElement.ChildNodes, context);
						if (j < doc.DocumentElement.ChildNodes.Count)
							throw new GeneralException(KB.K("XAF database included with <include> cannot contain <merge> or <complete> elements"));
					} else if (node.Name == "extension") {
						FromXmlExtension(node.Attributes["name"].Value, (node.ChildNodes.Count == 0) ? string.Empty : node.FirstChild.Value);
					} else if (node.Name == "object") {
						XmlAttribute att = node.Attributes["name"];
						string name = att.Value;
						if (ExtensionObjects[name] != null && !ExtensionObjects[name].RefOnly)
							throw new GeneralException(KB.K("Duplicate extension object name '{0}'"), name);
						att = node.Attributes["class"];
						string classname = att.Value;
						ExtensionObject tmp = ExtensionObjects.Add(name, classname);
						if (tmp != null)
							tmp.FromXml(node);
					} else if (node.Name == "merge" || node.Name == "complete") {
						// leave the loop, now that we hit the kind of node that the caller cares about
						break;
					}
				} catch (System.Exception ex){
					throw Exception.AddContext(ex, node);
				}
				++i;
			}
		}

		private static Database GetIncludedDatabase(XmlElement inclNode, XmlInputContext context) {
			object result = GetIncludedDocument(inclNode, context, true);
			if (result == null)
				return null;
			if (result is Database)
				return (Database)result;
			// We have a valid document but no Database instance, so create a new Database instance, add it, and process the XML.
			Database inner =  context.CreateDatabaseForInclusion();
			inner.FromXml(((XmlDocument)result).DocumentElement, inner.GetInitialInputContext(context));
			// Cache it now under the resolved location (that's the best we can do in the Resolver API)
			context.PreviouslyIncludedDatabases[((XmlDocument)result).BaseURI] = inner;
			return inner;
		}

		private static XmlDocument GetIncludedDocument(XmlElement inclNode, XmlInputContext context) {
			return (XmlDocument)GetIncludedDocument(inclNode, context, false);
		}
		/// <summary>
		/// Process an include, types or similar directive to find the target of the directive and optionally check in the context of parsing the current
		/// database to see if a Database instance with the resolved URI has already been created.
		/// </summary>
		/// <param name="inclNode">The XML element that provides the attributes to guide us</param>
		/// <param name="context">The context of the current XAF definition traversal</param>
		/// <param name="lookInCache">If true, and the target of the directive has already been resolved to a uri that is contained in the cache of 
		/// database instances already parsing, then we return that instance rather than getting the XmlDocument</param>
		/// <returns>Null if the target of the directive cannot be found and a default is provided, an <see cref="XmlDocument"/> if it it's an XmlDocument, or the 
		/// <see cref="Database"/> from the cache of already parsed objects, of interest when the document is a full definition of a database only.</returns>
		static Object GetIncludedDocument(XmlElement inclNode, XmlInputContext context, bool lookInCache) {
			{
				XmlDocument included = null;
				XmlElement node = inclNode;
				do {
					try {
						// Resolve the uri with respect to the node it appears in
						string uri = context.Resolver.ResolveUri(new Uri(node.BaseURI), node.Attributes["uri"].Value).ToString();
						if (lookInCache && context.PreviouslyIncludedDatabases.Contains(uri))
							return context.PreviouslyIncludedDatabases[uri];
						included = Statics.ReadXmlDocument(DBDefSchemaCollection, context.Resolver, uri, "database", XmlNamespace); // may be null
					} catch (System.Exception ex) {
						throw new GeneralException(ex, KB.K("Error while processing XAF <{0}> of {1}"), inclNode.Name, node.Attributes["uri"].Value);
					}
					if (included != null)
						return included;
					// Dig for the next else_ok
					node = (XmlElement)(node.Name == "else" ? node.NextSibling : node.FirstChild);
					if (node == null)
						throw new GeneralException(KB.K("Cannot load any of the URIs given in XAF {0} element, possibly a missing embedded resource"), inclNode.OuterXml);
				} while (node.Name != "else_ok");
			}
			return null;
		}

		/// <summary>
		/// Call FinalizeLayoutChanges() on all the column and table elements of the database. Rarely called directly.
		/// </summary>
		/// <remarks>
		/// Used to complete the building of a Columns, Tables, and ColumnLayout structure after a sequence of calls to FromXml().
		/// </remarks>
		public void FinalizeLayoutChanges() {
			foreach (Table t in Tables)
				t.FinalizeLayoutChanges();
			foreach (Field f in Variables)
				f.FinalizeLayoutChanges();
			for (int i = 0; i < ExtensionObjects.Count; ++i)
				ExtensionObjects[i].FinalizeLayoutChanges();
			foreach (Table t in Tables) {
				if (t.Defaults == BoolOption.Unspecified)
					t.Defaults = BoolOption.False;
				if (t.Log == BoolOption.Unspecified)
					t.Log = BoolOption.False;
				if (t.Scope == Table.ScopeValue.Unspecified)
					t.Scope = Table.ScopeValue.Global;
			}
			foreach (Table t in Tables)
				foreach (Constraint l in t.Constraints) {
					ForeignConstraint fl = l as ForeignConstraint;
					if (fl != null) {
						if (fl.Cascade == BoolOption.Unspecified)
							fl.Cascade = BoolOption.False;
						UniqueConstraint rl = fl.Target;
						if (!rl.Unique)
							throw new GeneralException(KB.K("foreign link must refer to unique key"));
						if (fl.ConstrainedFields.Count != rl.ConstrainedFields.Count)
							throw new GeneralException(KB.K("foreign link must contain the same number of fields as referenced unique key"));
						if (t.Scope < fl.Target.Container.Owner.Scope || fl.Target.Container.Owner.Scope == Table.ScopeValue.Multiple)
							throw new GeneralException(KB.K("Foreign constraint cannot refer to table with less-global scope"));
					}
				}
		}
		/// <summary>
		/// Generate an abstract XML tree for this database (using one of several forms.)
		/// </summary>
		/// <param name="owner">A XmlDocument instance to act as the context for the generated XML</param>
		/// <param name="flags">One or more bits formatted according to FormatFlags indicating the kind of output that is desired</param>
		/// <returns>An XmlNode that contains the XML representation of this instance in a form that can be manipulated further by the caller.</returns>
		/// <remarks>
		/// The ability to generate a variety of forms allows us to build bridges between systems that manage databases in different ways and to specialize
		/// the presentation of the definition of a database as long as the appropriate informaiton is embedded in the instance beforehand.
		/// </remarks>
		public XmlNode ToXml(XmlDocument owner, FormatFlags flags) {
			if (owner == null)
				owner = new XmlDocument();
			XmlElement xe = owner.CreateElement("database", XmlNamespace);
			if ((flags & FormatFlags.IncludeNames) != 0 && Name != null)
				xe.SetAttribute("name", Name);
			if ((flags & FormatFlags.IncludeNames) != 0 && LabelContext != null)
				xe.SetAttribute("labelcontext", LabelContext);
			if ((flags & FormatFlags.IncludeNamedTypes) != 0)
				foreach (NamedType nt in Types)
					xe.AppendChild(nt.ToXml(owner, flags));
			foreach (Table t in Tables)
				xe.AppendChild(t.ToXml(owner, flags));
			foreach (Field v in Variables)
				xe.AppendChild(v.ToXml(owner, null, flags));
			return xe;
		}
		/// <summary>
		/// Merge the features of one Database instance into this Database instance.
		/// </summary>
		/// <param name="from">A reference to the Database instance to incorporate into this instance.</param>
		/// <remarks>
		/// This functionality allows one to include other database definition documents into a Database instance.
		/// If this Database does not have a name, but the other one does, we pick up the incoming name.
		/// Named types not yet known to this instance are added to this instance's type names.
		/// </remarks>
		public void MergeFrom(Database from) {
			MergeFrom(from, false);
		}
		/// <summary>
		/// Additional processing during a merge that handles the case where the other database is our database as provided by a service -- in this case
		/// we assume all the Reference-only value settings etc. are in from, because it the oracle of this database's structure.
		/// </summary>
		/// <param name="from"></param>
		public void MergeFromService(Database from) {
			MergeFrom(from, true);
		}
		/// <summary>
		/// Merge all the features of one database into this one -- see the commentary on the public version without the final boolean parameter.
		/// </summary>
		/// <param name="from"></param>
		/// <param name="treatSrcAsService"></param>
		void MergeFrom(Database from, bool treatSrcAsService) {
			try {
				if (Name == null)
					Name = from.Name;
				if (LabelContext == null)
					LabelContext = from.LabelContext;
				Dictionary<TypeInfo, TypeInfo> typeEquivalent = new Dictionary<TypeInfo, TypeInfo>(ObjectByReferenceEqualityComparer<TypeInfo>.Instance);
				foreach (NamedType nt in from.Types) {
					TypeInfo newType = nt.Type;
					NamedType mine = Types[nt.Name];
					if (mine == null)
						Types.Add(nt.Name).Type = newType;
					else {
						TypeInfo myType = mine.Type;
						if (newType != null && myType != null && newType.SubtypeOf(myType) && myType.SubtypeOf(newType))
							typeEquivalent[newType] = myType;
						// otherwise we'll catch the error when this type eventually gets used.
					}
				}
				if (treatSrcAsService){
					foreach (Field v in from.Variables)
						Variables.Add(v.Name).MergeFromService(v, typeEquivalent);
					foreach (Table t in from.Tables)
						Tables.Add(t.Name).MergeFromService(t, typeEquivalent);
					foreach (ExtensionObject o in from.ExtensionObjects)
						ExtensionObjects.Add(o.Name, o.Classname).MergeFromService(o, typeEquivalent);
				} else {
					foreach (Field v in from.Variables)
						Variables.Add(v.Name).MergeFrom(v, typeEquivalent);
					foreach (Table t in from.Tables)
						Tables.Add(t.Name).MergeFrom(t, typeEquivalent);
					foreach (ExtensionObject o in from.ExtensionObjects)
						ExtensionObjects.Add(o.Name, o.Classname).MergeFrom(o, typeEquivalent);
				}
				// Handle the foreign constraints in tables after all are merged. Otherwise we might have some foreign constraints on the wrong side 
				// of the constraint pair and find a unique constraint on our side that should end up refering to something in the new database.
				foreach (Table t in from.Tables)
					Tables[t.Name].MergeUniqueFrom(t);
				foreach (Table t in from.Tables)
					Tables[t.Name].MergeForeignFrom(t);
				MergeExtensionsFrom(from);

				// Handle a few cases where fields/table properties not in constraints affect things
				foreach (Table t in from.Tables)
					Tables[t.Name].MergeFromAfterConstraints(t);
				foreach (Field v in from.Variables)
					Variables[v.Name].MergeFromAfterConstraints(v);
				FinalizeLayoutChanges();
			} catch (System.Exception ex) {
				throw new GeneralException(ex, KB.K("Cannot merge database '{0}'"), Name);
			}
		}
		/// <summary>
		/// Merge derivation-specific portions of the extension objects collections and the tables collections in the merge operations.
		/// </summary>
		protected virtual void MergeExtensionsFrom(Database from) {
		}
		/// <summary>
		/// Merge only the NamedType definitions of one database into this one. A name defined in both with different types is an error.
		/// </summary>
		/// <param name="from"></param>
		public void MergeTypesFrom(Database from) {
			foreach (NamedType nt in from.Types) {
				NamedType mt = Types[nt.Name];
				if (mt == null)
					Types.Add(nt.Name).Type = nt.Type;
				else if (!mt.Type.SubtypeOf(nt.Type) || !nt.Type.SubtypeOf(mt.Type))
					throw new GeneralException(KB.K("Named type '{0}' has different definitions in source and destination database"), nt.Name);
			}
		}
		/// <summary>
		/// Obsolete; does nothing.
		/// </summary>
		[Obsolete]
		public void Complete() {
		}
		/// <summary>
		/// Merge the changes from the definition of the old database to the definition of the new database into another database.
		/// </summary>
		/// <remarks>
		/// First off, this should really be replaced with code that constructs an appropriate diff as the Oldsub->Newsub structures are processed.
		/// </remarks>
		/// <param name="oldsub"></param>
		/// <param name="newsub"></param>
		[Obsolete("Needs to be re-implemented")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This functionality is primarily massive if-statements or switch statements due to the programming structures needed and the complexity of the function prevents me from removing it until the code is reimplemented")]
		public void MergeChanges(Database oldsub, Database newsub) {
			foreach (Table oldt in oldsub.Tables)
				foreach (Constraint oc in oldt.Constraints) {
					UniqueConstraint ouc = oc as UniqueConstraint;
					if (ouc != null && ouc.Explicit) {
						Field idf = oc.ConstrainedFields[0];
						Table newt = newsub.Tables[oldt.Name];
						Field newf = null;
						if (newt != null)
							newf = newt.Fields[idf.Name];
						UniqueConstraint newuc = null;
						if (newf != null)
							newuc = newf.UConstrainedBy;
						if (!ouc.Matches(newuc) || !newuc.Explicit) {
							Table mt = Tables[oldt.Name];
							UniqueConstraint muc = mt.Fields[idf.Name].UConstrainedBy;
							if (muc.References.Count > 0)
								muc.Explicit = false;
							else
								mt.Constraints.Remove(muc);
						}
					}
				}
			foreach (Table oldt in oldsub.Tables)
				foreach (Constraint oc in oldt.Constraints) {
					ForeignConstraint ouc = oc as ForeignConstraint;
					if (ouc != null) {
						Field idf = oc.ConstrainedFields[0];
						Table newt = newsub.Tables[oldt.Name];
						Field newf = null;
						if (newt != null)
							newf = newt.Fields[idf.Name];
						throw new GeneralException(KB.K("Need to re-implement some code"));
					}
				}

			// find tables deleted from old.
			foreach (Table oldt in oldsub.Tables) {
				Table newt = newsub.Tables[oldt.Name];
				Table mt = Tables[oldt.Name];
				if (newt == null)
					// t is to be deleted.
					Tables.Remove(mt);
				else
					// remove fields deleted from t.
					foreach (Field oldf in oldt.Fields) {
						Field newf = newt.Fields[oldf.Name];
						Field mf = mt.Fields[oldf.Name];
						if (newf == null)
							mt.Fields.Remove(mf);
						else {
							if (newf.ReadType != null)
								mf.ReadType = newf.ReadType;
							if (newf.WriteType != null)
								mf.WriteType = newf.WriteType;
						}
					}
			}
			// find variables deleted from old.
			foreach (Field oldf in oldsub.Variables) {
				Field newf = newsub.Variables[oldf.Name];
				Field mf = Variables[oldf.Name];
				if (newf == null)
					// v is to be deleted.
					Variables.Remove(mf);
				else {
					if (newf.ReadType != null)
						mf.ReadType = newf.ReadType;
					if (newf.WriteType != null)
						mf.WriteType = newf.WriteType;
				}
			}

			//for new tables not in t, add them to t.
			foreach (Table newt in newsub.Tables) {
				Table oldt = oldsub.Tables[newt.Name];
				if (oldt == null) {
					// t is to be added.
					Table mt = Tables[newt.Name];
					if (mt != null)
						throw new GeneralException(KB.K("Cannot create table '{0}' since it already exists in full database definition"), newt.Name);
					Tables.Add(newt.Name);
				}
			}
			// find fields not yet in t, and any unique field combinations not (as yet) in t.
			foreach (Table newt in newsub.Tables) {
				Table oldt = oldsub.Tables[newt.Name];
				Table mt = Tables[newt.Name];

				// for each field g, add to t if not already present.
				foreach (Field newf in newt.Fields) {
					Field oldf = null;
					if (oldt != null)
						oldf = oldt.Fields[newf.Name];
					if (oldf == null) {
						Field mf = mt.Fields[newf.Name];
						if (mf != null)
							throw new GeneralException(KB.K("Cannot create {0} since it already exists in full database definition"), newf.NameForMessage);
						mf = mt.Fields.Add(newf.Name);
						mf.ReadType = newf.ReadType;
						mf.WriteType = newf.WriteType;
						mf.Value = newf.Value;
					}
				}
			}
			foreach (Field newf in newsub.Variables) {
				Field oldf = oldsub.Variables[newf.Name];
				if (oldf == null) {
					Field mf = Variables[newf.Name];
					if (mf != null)
						throw new GeneralException(KB.K("Cannot create {0} since it already exists in full database definition"), newf.NameForMessage);
					mf = Variables.Add(newf.Name);
					mf.ReadType = newf.ReadType;
					mf.WriteType = newf.WriteType;
				}
			}
			foreach (Table newt in newsub.Tables) {
				Table mt = Tables[newt.Name];

				// if t0 has a non-empty id field name, and that id name differs from t, use that id name.
				if (mt.Id == null || newt.Id.Name != mt.Id.Name)
					mt.SetIdName(newt.Id.Name);
				// if t0 and t3 have the defaults attribute, use t0's.
				if (newt.Log != BoolOption.Unspecified)
					mt.Log = newt.Log;
				if (newt.Defaults != BoolOption.Unspecified)
					mt.Defaults = newt.Defaults;
				Table oldt = oldsub.Tables[newt.Name];
			}
			// find unique constraints not appearing in t: if unique locally, add to t.
			foreach (Table newt in newsub.Tables) {
				foreach (Constraint nc in newt.Constraints) {
					UniqueConstraint nuc = nc as UniqueConstraint;
					if (nuc != null && nuc.Explicit) {
						UniqueConstraint puc = null;
						Table mt = Tables[newt.Name];
						foreach (Constraint c in mt.Constraints) {
							puc = c as UniqueConstraint;
							if (nuc.Matches(puc)) {
								puc.Explicit = true;
								break;
							}
							puc = null;
						}
						if (puc == null) {
							ArrayList flds = new ArrayList();
							foreach (Field pf in nuc.ConstrainedFields)
								flds.Add(mt.Fields[pf.Name]);
							Tables[newt.Name].Constraints.AddUnique(nuc.Unique, nuc.WhereAttribute, flds);
						}
					}
				}
			}
			// find foreign constraints not appearing in t: if local, add to t.	
			foreach (Table newt in newsub.Tables) {
				foreach (Constraint nc in newt.Constraints) {
					ForeignConstraint nfc = nc as ForeignConstraint;
					if (nfc != null) {
						ForeignConstraint pfc = null;
						Table mt = Tables[newt.Name];
						foreach (Constraint c in mt.Constraints) {
							pfc = c as ForeignConstraint;
							throw new GeneralException(KB.K("Need to re-implement some code"));
						}
						if (pfc == null) {
							Table mt2 = Tables[nfc.Target.Container.Owner.Name];
							ArrayList cfields = new ArrayList();
							ArrayList tfields = new ArrayList();
							foreach (Field cf in nfc.ConstrainedFields)
								cfields.Add(mt.Fields[cf.Name]);
							foreach (Field tf in nfc.Target.ConstrainedFields)
								tfields.Add(mt2.Fields[tf.Name]);
							pfc = Tables[newt.Name].Constraints.AddForeign(ForeignConstraint.LinkageTypes.Unrelated, cfields, tfields);
						}
						if (nfc.Cascade != BoolOption.Unspecified)
							pfc.Cascade = nfc.Cascade;
					}
				}
			}
			throw new System.Exception("Need replacement code for: newsub.FillInDetailsFrom(this);");
		}

		/// <summary>
		/// To assist with a default extras handler build one based on a specific kind of information.
		/// </summary>
		/// <param name="type"></param>
		/// <param name="extra_object"></param>
		public static void DefaultExtrasHandler(ExtraType type, object extra_object) {
			switch (type) {
				case ExtraType.Table:
					throw new GeneralException(KB.K("Extra table '{0}'"), ((Table)extra_object).Name);
				case ExtraType.Field:
					if (((Field)extra_object).Container.Owner is Table)
						throw new GeneralException(KB.K("Extra '{0}'"), ((Field)extra_object).NameForMessage);
					else
						throw new GeneralException(KB.K("Extra variable '{0}'"), ((Field)extra_object).Name);
				case ExtraType.FieldCalculation:
					throw new GeneralException(KB.K("Extra calculated value on '{0}'"), ((Field)extra_object).NameForMessage);
				case ExtraType.Constraint:
					{
						string fields = null;
						Constraint c = (Constraint)extra_object;
						foreach (Field f in c.ConstrainedFields)
							if (fields == null)
								fields = f.Name;
							else
								fields = fields + ", " + f.Name;
						throw new GeneralException(KB.K("Extra constraint on fields '{0}'"), fields);
					}
				case ExtraType.TableIdField:
					throw new GeneralException(KB.K("Table '{0}' has a (different) Id field defined"), ((Table)extra_object).Name);
			}
		}
		/// <summary>
		/// Find what parts of this database are not present in some other database.
		/// </summary>
		/// <param name="basis">The database to (non-symmetrically) test this database instance's schema against</param>
		/// <param name="handler">The callback to invoke when an extra component of the schema is found.</param>
		public void FindExtrasBeyond(Database basis, ExtrasHandler handler) {
			if (handler == null)
				handler = new ExtrasHandler(DefaultExtrasHandler);
			foreach (Field bf in Variables) {
				CheckFieldExtras(bf, basis.Variables[bf.Name], handler);
			}
			foreach (Table bt in Tables) {
				Table bte = basis.Tables[bt.Name];
				if (bte == null)
					handler(ExtraType.Table, bt);
				else {
					if (bt.Id == null || bt.Id.CompareTo(bte.Id) != 0)
						handler(ExtraType.TableIdField, bt);
					foreach (Field bf in bt.Fields)
						CheckFieldExtras(bf, bte.Fields[bf.Name], handler);
					foreach (Constraint bc in bt.Constraints) {
						Field feb = bte.Fields[bc.ConstrainedFields[0].Name];
						if (feb != null) {
							UniqueConstraint buc = bc as UniqueConstraint;
							if (buc != null) {
								UniqueConstraint nuc = feb.UConstrainedBy;
								if (nuc == null || bc.ConstrainedFields.CompareTo(nuc.ConstrainedFields) != 0 || buc.Unique != nuc.Unique)
									handler(ExtraType.Constraint, bc);
							} else {
								ForeignConstraint nfc = feb.FConstrainedBy;
								ForeignConstraint bfc = (ForeignConstraint)bc;
								if (nfc == null || bc.ConstrainedFields.CompareTo(nfc.ConstrainedFields) != 0 || bfc.Target.Container.Owner.Name != nfc.Target.Container.Owner.Name || bfc.Target.ConstrainedFields.CompareTo(nfc.Target.ConstrainedFields) != 0)
									handler(ExtraType.Constraint, bc);
							}
						}
					}
				}
			}

		}
		void CheckFieldExtras(Field bf, Field bfe, ExtrasHandler handler) {
			if (bfe == null)
				handler(ExtraType.Field, bf);
			else if (bfe.Value == null && bf.Value != null)
				handler(ExtraType.FieldCalculation, bf);
		}
		/// <summary>
		/// Render text from an XML template document describing this database.
		/// </summary>
		/// <param name="uri">The uri of the template document</param>
		/// <param name="res">The XmlResolver used to find the template and its inclusions</param>
		/// <param name="dsn">The data set name to render, or null to use the database name</param>
		/// <param name="typeAnalyzer">The callback used to describe types for the DBMS</param>
		/// <param name="macdefs">Pairs of macro names and macro definitions</param>
		/// <returns>The rendered text</returns>
		public string RenderText(string uri, XmlResolver res, string dsn, TypeInfoToString typeAnalyzer, params string[] macdefs) {
			if (macdefs.Length % 2 != 0)
				throw new GeneralException(KB.K("Macro definitions supplied to RenderText must contain an even number of strings"));
			XmlSchemaSet templateSchemata = Statics.CreateSchemaValidationSchemaSet(new ManifestXmlResolver(Assembly.GetExecutingAssembly()), "manifest://localhost/Dalsavik/Libraries/XAF/Database/Layout/TextTemplate.xsd");
			XmlDocument template = Statics.ReadXmlDocument(templateSchemata, res, uri, "DataSet", "http://www.dalsavik.ca/TextTemplate.xsd");
			if (template == null)
				throw new GeneralException(KB.K("Cannot find XAF rendering template document at uri '{0}'"), uri);
			RenderingGenerator generator = new RenderingGenerator(this, dsn, templateSchemata, res, typeAnalyzer);
			for (int i = 0; i < macdefs.Length; i += 2) {
				if (macdefs[i] == null)
					throw new GeneralException(KB.K("Macro name cannot be a null reference"));
				if (macdefs[i + 1] == null)
					throw new GeneralException(KB.K("Macro definition cannot be a null reference"));
				generator.DefineMacro(macdefs[i], macdefs[i + 1]);
			}
			return generator.Render(template.DocumentElement);
		}
		/// <summary>
		/// Find (or create a reference to) the field or variable in this database that corresponds to one in another database.
		/// </summary>
		/// <param name="inOtherDatabase">The field or variable of the other database</param>
		/// <returns>The corresponding field or variable of this database</returns>
		public Field ReferenceInThisDatabase(Field inOtherDatabase) {
			if (inOtherDatabase.Container.Owner is Database)
				return Variables.Reference(inOtherDatabase.Name);
			return Tables.Reference(inOtherDatabase.Container.OwnerTable.Name).Fields.Reference(inOtherDatabase.Name);
		}
		/// <summary>
		/// Find a variable by "name" or a table field by "table.field".
		/// </summary>
		/// <param name="name">The qualified name</param>
		/// <returns>The field or variable found</returns>
		public Field QualifiedFieldOrVariable(string name) {
			string[] parts = name.Split('.');
			Field result;
			if (parts.Length == 1 && parts[0] != "")
				result = Variables[parts[0]];
			else if (parts.Length == 2 && parts[0] != "" && parts[1] != "")
				result = Tables[parts[0]]?.Fields?[parts[1]];
			else
				throw new System.Exception(Strings.IFormat("Invalid qualified name '{0}'", name));
			if (result == null)
				throw new GeneralException(KB.K("Cannot resolve Field or Variable name {0}"), name);
			return result;
		}
		/// <summary>
		/// Reference a variable by "name" or a table field by "table.field".
		/// </summary>
		/// <param name="name">The qualified name</param>
		/// <returns>The referenced field or variable</returns>
		public Field ReferenceQualifiedFieldOrVariable(string name) {
			string[] parts = name.Split('.');
			if (parts.Length == 1 && parts[0] != "")
				return Variables.Reference(parts[0]);
			if (parts.Length == 2 && parts[0] != "" && parts[1] != "")
				return Tables.Reference(parts[0]).Fields.Reference(parts[1]);
			throw new System.Exception(Strings.IFormat("Invalid qualified name '{0}'", name));
		}
		/// <summary>
		/// The kinds of extra schema components reported by FindExtrasBeyond.
		/// </summary>
		public enum ExtraType {
			/// <summary>
			/// A table exists in this database that the basis does not
			/// </summary>
			Table,
			/// <summary>
			/// A field exists in one of this databases' tables (or variables) that the basis does not
			/// </summary>
			Field,
			/// <summary>
			/// A field of this database has a value definition (evaluated) that the basis field of the same name doesn't
			/// </summary>
			FieldCalculation,
			/// <summary>
			/// A constraint on one or more fields in one of this database's tables (or references) exists that is not also present in the basis database
			/// </summary>
			Constraint,
			/// <summary>
			/// A table in this database has a different Id-field than it does in the basis database
			/// </summary>
			TableIdField,
		};
		/// <summary>
		/// The object satisfies the contract of a functional type (<see cref="ExtrasHandler"/>).
		/// </summary>
		/// <param name="type">Enumeration of the kind of extra-specific element found</param>
		/// <param name="extra_object">The actual object that wasn't there.</param>
		public delegate void ExtrasHandler(ExtraType type, object extra_object);
		/// <summary>
		/// The bits used in ToXml to allow the caller to get an XML representation of the database definition which 
		/// contains only the parts he wants.
		/// </summary>
		[Flags]
		public enum FormatFlags {
			/// <summary>
			/// Text is not to be rendered one continual line, but with lines broken and indent levels.
			/// </summary>
			PrettyPrint = 0x01,
			/// <summary>
			/// Include the Help=str.xml Attribute.
			/// </summary>
			IncludeHelp = 0x02,
			/// <summary>
			/// Include the Doc=() element.
			/// </summary>
			IncludeDoc = 0x04,
			/// <summary>
			/// Include the Name ids of both the database instance and Tables and Fields
			/// </summary>
			IncludeNames = 0x08,
			/// <summary>
			/// Include the Type-name= Attribute (requires Database.Types.Count==0 to be properly resolved on the other side.)
			/// </summary>
			IncludeTypeFormatting = 0x10,
			/// <summary>
			/// Include the Database.Types collection (names plus types)
			/// </summary>
			IncludeNamedTypes = 0x20,
			/// <summary>
			/// Include the Id.Key fields on tables and fields, plus Where databases
			/// </summary>
			IncludeExternalId = 0x40,
			/// <summary>
			/// Include the Format child-element of Fields.
			/// </summary>
			IncludeBrowseColumns = 0x80,
			/// <summary>
			/// Include the elements that a user might wish to consider in the database structure
			/// </summary>
			IncludeAllInformative = 0xFE
		}
		/// <summary>
		/// A functional type used by RenderText() to provide the functionality to create a textual 
		/// representation of a type suitable for a DBMS without formal knowledge of that DBMS.
		/// </summary>
		/// <param name="t">The type to give a name/description of</param>
		/// <param name="infoType"></param>
		/// <returns>The stringified type</returns>
		public delegate string TypeInfoToString(TypeInfo t, string infoType);

		class RenderingGenerator {
			private class ContextTable : Hashtable {
				public ContextTable() {
					this["Type"] = Context.NeedsFieldValue | Context.NeedsVariableValue | Context.NeedsTypeValue;
					this["Nullable"] = Context.NeedsFieldValue | Context.NeedsVariableValue;
					this["Writeable"] = Context.NeedsFieldValue | Context.NeedsVariableValue;
					this["IsPrimary"] = Context.NeedsUConstraintValue;
					this["InternalId"] = Context.NeedsFieldValue;
					this["ExternalId"] = Context.NeedsFieldValue;
					this["HasDefaults"] = Context.NeedsTableValue;
					this["HasLog"] = Context.NeedsTableValue;
					this["HasSessionScope"] = Context.NeedsTableValue;
					this["HasMultipleScope"] = Context.NeedsTableValue;
					this["HasTableDoc"] = Context.NeedsTableValue;
					this["HasFieldDoc"] = Context.NeedsFieldValue | Context.NeedsVariableValue;
					this["Calculation"] = Context.NeedsFieldValue;
					this["Constrained"] = Context.NeedsFieldValue;
					this["Constraint"] = Context.NeedsUConstraintValue | Context.NeedsFConstraintValue;
					this["ForEachTable"] = Context.SetsValue;
					this["ForEachTableField"] = Context.SetsValue | Context.NeedsTableValue;
					this["ForEachVariable"] = Context.SetsValue;
					this["ForEachTableConstraint"] = Context.SetsValue | Context.NeedsTableValue;
					this["ForEachFieldConstraint"] = Context.SetsValue | Context.NeedsFieldValue;
					this["ForEachConstraintReference"] = Context.SetsValue | Context.NeedsUConstraintValue;
					this["ForEachConstrainedField"] = Context.SetsValue | Context.NeedsUConstraintValue | Context.NeedsFConstraintValue;
					this["WithTableId"] = Context.SetsValue | Context.NeedsTableValue;
					this["WithFieldType"] = Context.SetsValue | Context.NeedsFieldValue;
					this["WithFieldReadType"] = Context.SetsValue | Context.NeedsFieldValue;
					this["WithFieldTable"] = Context.SetsValue | Context.NeedsFieldValue;
					this["WithConstraintReferencedConstraint"] = Context.SetsValue | Context.NeedsFConstraintValue;
					this["WithConstraintConstrainedTable"] = Context.SetsValue | Context.NeedsFConstraintValue | Context.NeedsUConstraintValue;
					this["Expand"] = Context.Insertion;
					this["DataSetName"] = Context.Insertion;
					this["DataSetTableCount"] = Context.Insertion;
					this["DataSetVariableCount"] = Context.Insertion;
					this["TableDoc"] = Context.NeedsTableValue | Context.Insertion;
					this["TableName"] = Context.NeedsTableValue | Context.Insertion;
					this["TableFieldCount"] = Context.NeedsTableValue | Context.Insertion;
					this["FieldName"] = Context.NeedsFieldValue | Context.NeedsVariableValue | Context.Insertion;
					this["LabelContext"] = Context.Insertion;
					this["LabelKey"] = Context.NeedsTableValue | Context.NeedsFieldValue | Context.NeedsVariableValue | Context.Insertion;
					this["FieldDoc"] = Context.NeedsFieldValue | Context.NeedsVariableValue | Context.Insertion;
					this["ConstraintFieldCount"] = Context.NeedsUConstraintValue | Context.NeedsFConstraintValue | Context.Insertion;
					this["ConstraintName"] = Context.NeedsUConstraintValue | Context.NeedsFConstraintValue | Context.Insertion;
					this["TypeInfo"] = Context.NeedsFieldValue | Context.NeedsVariableValue | Context.NeedsTypeValue | Context.Insertion;
					this["Increment"] = Context.Insertion;
					this["TableIndex"] = Context.NeedsTableValue | Context.Insertion;
					this["VariableIndex"] = Context.NeedsVariableValue | Context.Insertion;
					this["FieldIndex"] = Context.NeedsFieldValue | Context.Insertion;
					this["FieldIndexInConstraint"] = Context.NeedsFieldValue | Context.Insertion;
					this["ConstraintIndex"] = Context.NeedsUConstraintValue | Context.NeedsFConstraintValue | Context.Insertion;
					this["ConstraintIndexInField"] = Context.NeedsUConstraintValue | Context.NeedsFConstraintValue | Context.Insertion;
					this["ConstraintIndexInTarget"] = Context.NeedsFConstraintValue | Context.Insertion;
				}
				public new Context this[[Invariant] string ix] {
					get {
						object val = base[(object)ix];
						return val == null ? (Context)0 : (Context)val;
					}
					set {
						base[(object)ix] = value;
					}
				}
			};
			// A simple table of Whitespace directives that specify how to process insignificant whitespace in various contexts.
			// Each insertion maintains state about how much preceding content should be included, and resets the
			// state to None.
			// When non-null character data is found, content is included according to the current state
			private enum WhitespaceControl {
				All,				// default - all whitespace is preserved except that which the XML parser doesn't count as SignificantWhitespace
				WithText,		// next nonspace character data (text) preserved; up to most recent character data node if insertions intervene
				BeforeText,	// up to (not including) whitespace that preceded the next nonwhitespace character data node
				Embedded,		// Text that has insertion on both ends is preserved; text that has an insertion at the beginning or end has the initial/trailing whitespace stripped
				None				// no whitespace is preserved from XmlText nodes.
			}
			[Flags]
			// tags (after the tag names) to identify the context a tag appears in for use when deciding what attribute specs can follow tags.
			// the option will indicate that the tag can be followed by the indicated contextual attributes
			enum Context {
				SetsValue = 0x00000001,
				NeedsTableValue = 0x00000002,
				NeedsFieldValue = 0x00000004,
				NeedsVariableValue = 0x00000008,
				NeedsUConstraintValue = 0x00000010,
				NeedsFConstraintValue = 0x00000020,
				NeedsTypeValue = 0x00000040,
				NeedsAnyValue = NeedsTableValue | NeedsFieldValue | NeedsVariableValue | NeedsUConstraintValue | NeedsFConstraintValue | NeedsTypeValue,
				Insertion = 0x000000080,
			}
			static readonly ContextTable Contexts = new ContextTable();
			String dsn;
			WhitespaceControl CurrentWhitespace;
			private Database CurrentDatabase;
			private StringBuilder sb;
			private Hashtable Macros;
			private Hashtable VTable;
			private XmlResolver DocResolver;
			private XmlSchemaSet TemplateSchemata;
			private Database.TypeInfoToString TypeAnalyzer;
			public RenderingGenerator(Database root, String dsname, XmlSchemaSet template_schemata, XmlResolver doc_resolver, Database.TypeInfoToString typeAnalyzer) {
				CurrentDatabase = root;
				dsn = dsname;
				Macros = new Hashtable();
				VTable = new Hashtable();
				TemplateSchemata = template_schemata;
				DocResolver = doc_resolver;
				TypeAnalyzer = typeAnalyzer;
			}
			public void DefineMacro(String name, object contents) {
				if (contents is string || contents is XmlElement)
					Macros[name] = contents;
				else
					throw new GeneralException(KB.K("Illegal content type {0} for macro"), contents.GetType().ToString());
			}
			public String Render(XmlElement template) {
				sb = new StringBuilder();
				RenderGroup(template, false);
				return sb.ToString();
			}
			void FetchRefedValue(XmlElement e, ref object refobj) {
				Context needed_setting = Contexts[e.Name];
				if ((needed_setting & Context.NeedsAnyValue) != 0)
					try {
						refobj = VTable[e.Attributes["Ref"].Value];
						if (refobj == null)
							throw new GeneralException(KB.K("Referenced object is not set for <{0}> directive"), e.Name);
						if (refobj is Table && (needed_setting & Context.NeedsTableValue) == 0)
							throw new GeneralException(KB.K("Referenced object is a Table, which is not valid for a <{0}> directive"), e.Name);
						if (refobj is Field) {
							if (((Field)refobj).Container.Owner is Database && (needed_setting & Context.NeedsVariableValue) == 0)
								throw new GeneralException(KB.K("Referenced object is a Variable, which is not valid for a <{0}> directive"), e.Name);
							if (((Field)refobj).Container.Owner is Table && (needed_setting & Context.NeedsFieldValue) == 0)
								throw new GeneralException(KB.K("Referenced object is a Field, which is not valid for a <{0}> directive"), e.Name);
							if ((needed_setting & Context.NeedsTypeValue) != 0) {
								refobj = ((Field)refobj).EffectiveType;
								if (refobj == null)
									throw new GeneralException(KB.K("Referenced Field or Variable has no type defined"));
							}
						}
						if (refobj is UniqueConstraint && (needed_setting & Context.NeedsUConstraintValue) == 0)
							throw new GeneralException(KB.K("Referenced object is a Unique Constraint, which is not valid for a <{0}> directive"), e.Name);
						if (refobj is ForeignConstraint && (needed_setting & Context.NeedsFConstraintValue) == 0)
							throw new GeneralException(KB.K("Referenced object is a Foreign Constraint, which is not valid for a <{0}> directive"), e.Name);
						if (refobj is TypeInfo && (needed_setting & Context.NeedsTypeValue) == 0)
							throw new GeneralException(KB.K("Referenced object is a Type, which is not valid for a <{0}> directive"), e.Name);
					} catch (System.Exception e1) {
						throw Exception.AddContext(e1, e);
					}
			}
			private bool DoChildRender(XmlElement tn) {
				RenderGroup(tn, false);
				return false;
			}

			[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This functionality is primarily massive if-statements or switch statements due to the amazing massifcation of this implementation. The complexity is that of the function rather than that of the programming resulting in the function")]
			private void RenderGroup(XmlElement group, bool if_body) {
				bool skipelse = false;
				bool ebody = false;
				if (if_body) {
					skipelse = !DoTest(group.FirstChild);
					ebody = true;
				}
				foreach (XmlNode tn in group)
					try {
						if (ebody) {
							ebody = false;
							continue;
						}
						XmlElement node = tn as XmlElement;
						if (node != null && (node.Name == "Else" || node.Name == "ElseIf")) {
							if (skipelse == false)
								return;
							if (node.Name == "Else")
								skipelse = false;
							else {
								skipelse = !DoTest(node.NextSibling);
								ebody = true;
							}
							continue;
						}
						if (skipelse)
							continue;
						if (node != null)
							if ((Contexts[node.Name] & Context.SetsValue) != 0) {
								DoWithAssignment(node, new TermHandler(DoChildRender), true);
								continue;
							} else {
								object refobj = null;
								FetchRefedValue(node, ref refobj);

								if (node.Name == "Define") {
									StringBuilder sv = sb;
									sb = new StringBuilder();
									RenderGroup(node, false);
									DefineMacro(node.Attributes["Macro"].Value, sb.ToString());
									sb = sv;
								} else if (node.Name == "Defer")
									DefineMacro(node.Attributes["Macro"].Value, node);
								else if (node.Name == "If")
									RenderGroup(node, true);
								else if (node.Name == "Expand") {
									object v = Macros[node.Attributes["Macro"].Value];
									if (v == null)
										throw new GeneralException(KB.K("Macro '{0}' is undefined"), node.Attributes["Macro"].Value);
									if (v is string)
										InsertText(node, (string)v);
									else
										try {
											StringBuilder hold = sb;
											sb = new StringBuilder();
											RenderGroup((XmlElement)v, false);
											string res = sb.ToString();
											sb = hold;
											InsertText(node, res);
										} catch (System.Exception e) {
											throw new GeneralException(e, KB.K("Error expanding macro '{0}'"), node.Attributes["Macro"].Value);
										}
								} else if (node.Name == "Include") {
									string uri = node.Attributes["URI"].Value;
									if (TemplateSchemata == null || DocResolver == null)
										throw new GeneralException(KB.K("This RenderingGenerator does not have the information required to resolve <Include> elements"));
									try {
										uri = DocResolver.ResolveUri(new Uri(node.BaseURI), uri).ToString();
										XmlDocument include = Statics.ReadXmlDocument(TemplateSchemata, DocResolver, uri, "DataSet", "http://www.dalsavik.ca/TextTemplate.xsd");
										if (include == null)
											throw new GeneralException(KB.K("Cannot find included XAF definition document at uri '{0}'"), uri);
										RenderGroup(include.DocumentElement, false);
									} catch (System.Exception e) {
										throw new GeneralException(e, KB.K("Error in <Include>d template '{0}'"), uri);
									}
								} else if (node.Name == "Error") {
									StringBuilder sv = sb;
									sb = new StringBuilder();
									RenderGroup(node, false);
									throw new GeneralException(GeneralKeyBuilder.T(sb.ToString()));
								} else if (node.Name == "Whitespace") {
									WhitespaceControl oldWS = CurrentWhitespace;
									string include = node.Attributes["Include"].Value;
									if (include == "All")
										CurrentWhitespace = WhitespaceControl.All;
									else if (include == "WithText")
										CurrentWhitespace = WhitespaceControl.WithText;
									else if (include == "BeforeText")
										CurrentWhitespace = WhitespaceControl.BeforeText;
									else if (include == "Embedded")
										CurrentWhitespace = WhitespaceControl.Embedded;
									else if (include == "None")
										CurrentWhitespace = WhitespaceControl.None;
									RenderGroup(node, false);
									// restore the state
									CurrentWhitespace = oldWS;
								} else if (node.Name == "DataSetName")
									InsertText(node, dsn == null ? CurrentDatabase.Name : dsn);
								else if (node.Name == "LabelContext")
									InsertText(node, CurrentDatabase.LabelContext == null ? "" : CurrentDatabase.LabelContext);
								else if (node.Name == "DataSetTableCount")
									InsertText(node, CurrentDatabase.Tables.Count.ToString());
								else if (node.Name == "DataSetVariableCount")
									InsertText(node, CurrentDatabase.Variables.Count.ToString());
								else if (node.Name == "TableName")
									InsertText(node, ((Table)refobj).Name);
								else if (node.Name == "TableDoc")
									InsertText(node, ((Table)refobj).Doc);
								else if (node.Name == "TableFieldCount")
									InsertText(node, ((Table)refobj).Fields.Count.ToString());
								else if (node.Name == "FieldName")
									InsertText(node, ((Field)refobj).Name);
								else if (node.Name == "FieldDoc")
									InsertText(node, ((Field)refobj).Doc);
								else if (node.Name == "LabelKey")
									InsertText(node, ((NamedObject)refobj).LabelKey == null ? "" : ((NamedObject)refobj).LabelKey.IdentifyingName);
								else if (node.Name == "ConstraintFieldCount")
									InsertText(node, ((Constraint)refobj).ConstrainedFields.Count.ToString());
								else if (node.Name == "ConstraintName")
									InsertText(node, ((Constraint)refobj).Name);
								else if (node.Name == "TypeInfo") {
									string what = node.Attributes["Property"].Value;
									if (what == "Name")
										InsertText(node, GetRefObjectTypeName((TypeInfo)refobj));
									else if (what == "DataColumnType")
										InsertText(node, TypeAnalyzer((TypeInfo)refobj, "DataColumnType"));
									else if (what == "DatabaseType")
										InsertText(node, TypeAnalyzer((TypeInfo)refobj, "DatabaseType"));
									else if (what == "ValueType") {
										Type ntyp = ((TypeInfo)refobj).GenericMinimalNativeType();
										if (ntyp == null)
											throw new GeneralException(KB.K("No single C# type exists which can contain all the values of type '{0}'"), GetRefObjectTypeName((TypeInfo)refobj));
										InsertText(node, GetFullTypeName(ntyp));
									} else if (what == "NullableValueType") {
										TypeInfo t = (TypeInfo)refobj;
										Type typ = t.GenericMinimalNativeType();
										if (typ == null)
											throw new GeneralException(KB.K("No single C# type exists which can contain all the values of type '{0}'"), GetRefObjectTypeName((TypeInfo)refobj));
										if (typ.IsValueType && t.AllowNull)
											InsertText(node, Strings.IFormat("{0}?", GetFullTypeName(typ)));
										else
											InsertText(node, GetFullTypeName(typ));
									} else if (what == "MaxLength") {
										ArrayTypeInfo at = refobj as ArrayTypeInfo;
										if (at == null)
											throw new GeneralException(KB.K("Property 'MaxLength' is not applicable to type '{0}'"), GetRefObjectTypeName((TypeInfo)refobj));
										object maxlen = at.SizeType.NativeMaxLimit(typeof(uint));
										if (maxlen == null || (uint)maxlen == uint.MaxValue)
											InsertText(node, "unbounded");
										else
											InsertText(node, ((uint)maxlen).ToString());
									} else if (what == "Lines") {
										StringTypeInfo st = refobj as StringTypeInfo;
										if (st == null)
											throw new GeneralException(KB.K("Property 'Lines' is not applicable to type '{0}'"), GetRefObjectTypeName((TypeInfo)refobj));
										if (st.MaxLines == uint.MaxValue)
											InsertText(node, "unbounded");
										else
											InsertText(node, st.MaxLines.ToString());
									} else if (what == "MaxValue") {
										OrderedTypeInfo ot = refobj as OrderedTypeInfo;
										if (ot == null)
											throw new GeneralException(KB.K("Property 'MaxValue' is not applicable to type '{0}'"), GetRefObjectTypeName((TypeInfo)refobj));
										object maxval = ot.NativeMaxLimit(null);
										if (maxval != null)
											InsertText(node, ot.GenericFormatValue(maxval));
									} else if (what == "MinValue") {
										OrderedTypeInfo ot = refobj as OrderedTypeInfo;
										if (ot == null)
											throw new GeneralException(KB.K("Property 'MinValue' is not applicable to type '{0}'"), GetRefObjectTypeName((TypeInfo)refobj));
										object minval = ot.NativeMinLimit(null);
										if (minval != null)
											InsertText(node, ot.GenericFormatValue(minval));
									} else if (what == "Epsilon") {
										OrderedContinuousTypeInfo ot = refobj as OrderedContinuousTypeInfo;
										if (ot == null)
											throw new GeneralException(KB.K("Property 'Epsilon' is not applicable to type '{0}'"), GetRefObjectTypeName((TypeInfo)refobj));
										object eps = ot.NativeEpsilon(null);
										if (eps != null)
											InsertText(node, ot.GenericFormatValue(eps));
									}
								} else if (node.Name == "Increment") {
									StringBuilder hold = sb;
									sb = new StringBuilder();
									RenderGroup(node, false);
									string text = sb.ToString();
									sb = hold;
									try {
										sb.Append(1u + uint.Parse(text));
									} catch (System.Exception e) {
										throw new GeneralException(e, KB.K("Unable to <Increment> the value '{0}'"), text);
									}
								} else if (node.Name == "TableIndex")
									InsertText(node, ((Table)refobj).Index.ToString());
								else if (node.Name == "VariableIndex")
									InsertText(node, ((Field)refobj).Index.ToString());
								else if (node.Name == "FieldIndex")
									InsertText(node, ((Field)refobj).Index.ToString());
								else if (node.Name == "FieldIndexInConstraint") {
									// Field reference has already been checked as a field
									// Must set a reference to a constraint to look up the field index in
									object cref = VTable[node.Attributes["CRef"].Value];
									if (cref == null)
										throw new GeneralException(KB.K("Referenced constraint is not set for <{0}> directive"), node.Name);
									Constraint c = cref as Constraint;
									if (c == null)
										throw new GeneralException(KB.K("Referenced constraint is not a constraint for <{0}> directive"), node.Name);
									Field f = (Field)refobj;
									InsertIndex(node, f, c.ConstrainedFields);
								} else if (node.Name == "ConstraintIndex")
									InsertIndex(node, refobj, ((Constraint)refobj).Container);
								else if (node.Name == "ConstraintIndexInField") {
									// Constraint refernce has already been checked as a constraint 
									// Must set a reference to a field to look up the constraint in
									Constraint c = (Constraint)refobj;
									object fref = VTable[node.Attributes["FRef"].Value];
									if (fref == null)
										throw new GeneralException(KB.K("Referenced field is not set for <{0}> directive"), node.Name);
									Field f = fref as Field;
									if (f == null)
										throw new GeneralException(KB.K("Referenced field is not a field for <{0}> directive"), node.Name);
									if (f.UConstrainedBy == c)
										InsertText(node, "0");
									else if (f.FConstrainedBy == c)
										InsertText(node, f.UConstrainedBy == null ? "0" : "1");
									else
										throw new GeneralException(KB.K("Given field is not constrained by given constraint"));
								} else if (node.Name == "ConstraintIndexInTarget")
									InsertIndex(node, refobj, ((ForeignConstraint)refobj).Target.References);
								else
									throw new GeneralException(KB.K("Unknown sub-element '{0}' in <{1}> element"), node.Name, group.Name);
							}
						else if (tn is XmlText) {
							// non-null character data
							switch (CurrentWhitespace) {
								case WhitespaceControl.All:
								case WhitespaceControl.WithText:
									sb.Append(tn.Value);
									break;
								case WhitespaceControl.BeforeText: {
										string text = tn.Value;
										if (!IsInsertion(tn.NextSibling))
											text = text.TrimEnd(null);
										sb.Append(text);
									}
									break;
								case WhitespaceControl.Embedded: {
										string text = tn.Value;
										if (!IsInsertion(tn.NextSibling))
											text = text.TrimEnd(null);
										if (!IsInsertion(tn.PreviousSibling))
											text = text.TrimStart(null);
										sb.Append(text);
									}
									break;
								case WhitespaceControl.None:
									string[] words = tn.Value.Split((char[])null);
									foreach (string ltext in words)
										sb.Append(ltext);
									break;
							}
						} else if (tn is XmlSignificantWhitespace) {
							// can't distinguish whether whitespace is significant or whether character data is significant.
							if (IsInsertion(tn.NextSibling)) {
								if (IsInsertion(tn.PreviousSibling) ? CurrentWhitespace > WhitespaceControl.Embedded : CurrentWhitespace > WhitespaceControl.BeforeText)
									continue;
							} else if (IsInsertion(tn.PreviousSibling)) {
								if (CurrentWhitespace > WhitespaceControl.WithText)
									continue;
							} else if (CurrentWhitespace > WhitespaceControl.All)
								continue;
							sb.Append(tn.Value);
						} else
							throw new GeneralException(KB.K("Unknown content '{0}' in <{1}> element"), tn.ToString(), group.Name);
					} catch (System.Exception e) {
						throw Exception.AddContext(e, tn);
					}
			}
			[SuppressMessage("Microsoft.Globalization", "CA1304:SpecifyCultureInfo", MessageId = "System.Type.GetType", Justification = "This depends on the linking, but we never use this for finding our own classes or anything critical and we don't want to waste extra time")]
			string GetFullTypeName(System.Type t)
			{
				if (t.IsGenericType)
				{
					StringBuilder sb = new StringBuilder();
					BuildFullTypeName(sb, t);
					return sb.ToString();
				}
				return t.FullName;
			}
			void BuildFullTypeName(StringBuilder sb, System.Type t)
			{
				// We cannot use t.UnderlyingSystemType.FullName because that excludes the arguments of a generic type.
				if (t.IsGenericType)
				{
					System.Type gt = t.GetGenericTypeDefinition();
					sb.Append(gt.FullName.Remove(gt.FullName.IndexOf('`')));
					sb.Append("<");
					System.Type[] genargs = t.GetGenericArguments();

					for (int i = 0; i < genargs.Length; i++)
					{
						if (i > 0)
							sb.Append(", ");
						BuildFullTypeName(sb, genargs[i]);
					}
					sb.Append(">");
				}
				else
				{
					sb.Append(t.FullName);
				}
			}
			string GetRefObjectTypeName(Dalsavik.Libraries.TypeInfo.TypeInfo RefObject) {
				return ValueType.NameFromTypeInfo(RefObject);
			}
			private bool IsInsertion(XmlNode node) {
				if (node == null)
					return false;
				if (node is XmlText)
					return true;
				if (!(node is XmlElement))
					return false;
				if ((Contexts[node.Name] & Context.Insertion) != 0)
					return true;
				return false;
			}

			private void InsertIndex(XmlElement node, object thing, System.Collections.IEnumerable collection) {
				int i = 0;
				foreach (object o in collection) {
					if (o == thing) {
						InsertText(node, i.ToString());
						return;
					}
					++i;
				}
				throw new GeneralException(KB.K("Object not contained in collection for <{0}>"), node.Name);
			}
			/// <summary>
			/// There is significant content in this node, and it should be inserted into the text string according to the 
			/// directives set by any child &lt;Replace&gt; tags.
			/// </summary>
			/// <param name="node">The text node to insert</param>
			/// <param name="text">The text to insert, after handling the child &lt;Replace&gt; tags</param>
			private void InsertText(XmlElement node, string text) {
				if (text == null)
					text = "";
				foreach (XmlElement rep in node) {
					Regex re = new Regex(rep.Attributes["Pattern"].Value, RegexOptions.Multiline);
					XmlAttribute occurance = rep.Attributes["Occurrence"];
					Match m;
					string replacement;
					if (rep.FirstChild == null)
						replacement = "";
					else
						replacement = rep.FirstChild.Value;
					int repllen = replacement.Length;
					if (occurance != null)
						throw new GeneralException(KB.K("Occurrence attribute of <Replace> element not supported yet"));
					int start = 0;
					while (start <= text.Length && (m = re.Match(text, start)).Success) {
						start = m.Index + repllen + (m.Length == 0 ? 1 : 0);
						text = text.Substring(0, m.Index) + replacement + text.Substring(m.Index + m.Length);
					}
				}
				sb.Append(text);
			}
			delegate bool TermHandler(XmlElement e);
			[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This functionality is primarily massive if-statements or switch statements due to the amazing data customization of XMLSchemas. The complexity is that of the function rather than that of the programming resulting in the function")]
			private bool DoWithAssignment(XmlElement e, TermHandler h, bool ssreturn) {
				string varname = null;
				object oldval = null;
				object refobj = null;
				varname = e.Attributes["Set"].Value;
				oldval = VTable[varname];
				FetchRefedValue(e, ref refobj);
				try {
					if (e.Name == "ForEachTable") {
						XmlAttribute sep = e.Attributes["Separator"];
						string separator = null;
						foreach (Table t in CurrentDatabase.Tables) {
							VTable[varname] = t;
							if (separator != null)
								sb.Append(separator);
							else if (sep == null)
								separator = "";
							else
								separator = sep.Value;
							try {
								if (h(e) == ssreturn)
									return ssreturn;
							} catch (System.Exception ex) {
								throw new GeneralException(ex, KB.K("ForEachTable processing table '{0}'"), t.Name);
							}
						}
					} else if (e.Name == "ForEachVariable") {
						XmlAttribute sep = e.Attributes["Separator"];
						string separator = null;
						foreach (Field v in CurrentDatabase.Variables) {
							VTable[varname] = v;
							if (separator != null)
								sb.Append(separator);
							else if (sep == null)
								separator = "";
							else
								separator = sep.Value;
							try {
								if (h(e) == ssreturn)
									return ssreturn;
							} catch (System.Exception ex) {
								throw new GeneralException(ex, KB.K("ForEachVariable processing variable '{0}'"), v.Name);
							}
						}
					} else if (e.Name == "ForEachTableField") {
						XmlAttribute sep = e.Attributes["Separator"];
						string separator = null;
						foreach (Field f in ((Table)refobj).Fields) {
							VTable[varname] = f;
							if (separator != null)
								sb.Append(separator);
							else if (sep == null)
								separator = "";
							else
								separator = sep.Value;
							try {
								if (h(e) == ssreturn)
									return ssreturn;
							} catch (System.Exception ex) {
								throw new GeneralException(ex, KB.K("ForEachTableField processing field '{0}'"), f.FullName);
							}
						}
					} else if (e.Name == "ForEachTableConstraint") {
						XmlAttribute sep = e.Attributes["Separator"];
						string separator = null;
						foreach (Constraint c in ((Table)refobj).Constraints) {
							VTable[varname] = c;
							if (separator != null)
								sb.Append(separator);
							else if (sep == null)
								separator = "";
							else
								separator = sep.Value;
							try {
								if (h(e) == ssreturn)
									return ssreturn;
							} catch (System.Exception ex) {
								if (c is UniqueConstraint)
									throw new GeneralException(ex, KB.K("ForEachTableConstraint processing unique constraint on field '{0}'"), c.ConstrainedFields[0].FullName);
								else
									throw new GeneralException(ex, KB.K("ForEachTableConstraint processing foreign constraint on field '{0}'"), c.ConstrainedFields[0].FullName);
							}
						}
					} else if (e.Name == "ForEachFieldConstraint") {
						XmlAttribute sep = e.Attributes["Separator"];
						string separator = null;
						if (((Field)refobj).UConstrainedBy != null) {
							VTable[varname] = ((Field)refobj).UConstrainedBy;
							if (separator != null)
								sb.Append(separator);
							else if (sep == null)
								separator = "";
							else
								separator = sep.Value;
							try {
								if (h(e) == ssreturn)
									return ssreturn;
							} catch (System.Exception ex) {
								throw new GeneralException(ex, KB.K("ForEachFieldConstraint processing unique constraint on '{0}'"), ((Field)refobj).FullName);
							}
						}
						if (((Field)refobj).FConstrainedBy != null) {
							VTable[varname] = ((Field)refobj).FConstrainedBy;
							if (separator != null)
								sb.Append(separator);
							else if (sep == null)
								separator = "";
							else
								separator = sep.Value;
							try {
								if (h(e) == ssreturn)
									return ssreturn;
							} catch (System.Exception ex) {
								throw new GeneralException(ex, KB.K("ForEachFieldConstraint processing foreign constraint on '{0}'"), ((Field)refobj).FullName);
							}
						}
					} else if (e.Name == "ForEachConstraintReference") {
						XmlAttribute sep = e.Attributes["Separator"];
						string separator = null;
						foreach (Constraint c in ((UniqueConstraint)refobj).References) {
							VTable[varname] = c;
							if (separator != null)
								sb.Append(separator);
							else if (sep == null)
								separator = "";
							else
								separator = sep.Value;
							try {
								if (h(e) == ssreturn)
									return ssreturn;
							} catch (System.Exception ex) {
								throw new GeneralException(ex, KB.K("ForEachConstraintReference processing foreign constraint on field '{0}'"), c.ConstrainedFields[0].FullName);
							}
						}
					} else if (e.Name == "ForEachConstrainedField") {
						// Note that in the following we allow the loop variable Set= to be the same as the setting for SetReferenced which can only be set if the constraint is a foreign constraint.
						// We need the innovation of handling this now that we support a scheme for constraints which permits foreign constraints to only constrain SOME fields in a collection of fields that the target unique constraint involves.
						XmlAttribute sep = e.Attributes["Separator"];
						string separator = null;
						string setInReferenced = null;
						object oldvalinReferenced = null;
						if (e.Attributes["SetReferenced"] != null) {
							setInReferenced = e.Attributes["SetReferenced"].Value;
							oldvalinReferenced = VTable[setInReferenced];
						}
						try {
							for (int i = 0; i < ((Constraint)refobj).ConstrainedFields.Count; ++i) {
								ForeignConstraint fc = refobj as ForeignConstraint;
								VTable[varname] = ((Constraint)refobj).ConstrainedFields[i];
								if (separator != null)
									sb.Append(separator);
								else if (sep == null)
									separator = "";
								else
									separator = sep.Value;
								if (setInReferenced != null)
									VTable[setInReferenced] = fc == null ? null : fc.Target.ConstrainedFields[i];
								try {
									if (h(e) == ssreturn)
										return ssreturn;
								} catch (System.Exception ex) {
									throw new GeneralException(ex, KB.K("ForEachConstrainedField processing field {0} of constraint"), i.ToString());
								}
							}
						} finally {
							if (setInReferenced != null)
								VTable[setInReferenced] = oldvalinReferenced;
						}
					} else if (e.Name == "WithTableId") {
						VTable[varname] = ((Table)refobj).Id;
						return h(e);
					} else if (e.Name == "WithFieldType") {
						VTable[varname] = ((Field)refobj).EffectiveType;
						return h(e);
					} else if (e.Name == "WithFieldReadType") {
						VTable[varname] = ((Field)refobj).ReadType;
						return h(e);
					} else if (e.Name == "WithFieldTable") {
						VTable[varname] = ((Field)refobj).Container.Owner;
						return h(e);
					} else if (e.Name == "WithConstraintReferencedConstraint") {
						VTable[varname] = ((ForeignConstraint)refobj).Target;
						return h(e);
					} else if (e.Name == "WithConstraintConstrainedTable") {
						// UniqueConstraints and ForeignConstraint have Container without Owner members, which point to a collection also having an Owner member
						VTable[varname] = ((Constraint)refobj).Container.Owner;
						return h(e);
					} else
						throw new GeneralException(KB.K("Unimplemented assignment operation: <{0}>"), e.Name);
				} finally {
					VTable[varname] = oldval;
				}
				return !ssreturn;
			}
			bool DoChildTest(XmlElement tn) {
				return DoTest(tn.FirstChild);
			}
			[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "This functionality is primarily massive if-statements or switch statements due to the amazing data customization of XMLSchemas. The complexity is that of the function rather than that of the programming resulting in the function")]
			private bool DoTest(XmlNode tn) {
				XmlElement node = tn as XmlElement;
				if (node == null)
					throw new GeneralException(KB.K("Expected predicate or boolean operator, found '{0}'"), tn.ToString());
				object refobj = null;
				FetchRefedValue(node, ref refobj);
				if ((Contexts[node.Name] & Context.SetsValue) != 0)
					return DoWithAssignment(node, new TermHandler(DoChildTest), true);
				if (node.Name == "Not")
					return !DoTest(node.FirstChild);
				else if (node.Name == "And") {
					foreach (XmlElement sn in node)
						if ((Contexts[sn.Name] & Context.SetsValue) != 0) {
							if (!DoWithAssignment(sn, new TermHandler(DoChildTest), false))
								return false;
						} else if (!DoTest(sn))
							return false;
					return true;
				} else if (node.Name == "Or") {
					foreach (XmlElement sn in node)
						if ((Contexts[sn.Name] & Context.SetsValue) != 0) {
							if (DoWithAssignment(sn, new TermHandler(DoChildTest), true))
								return true;
						} else if (DoTest(sn))
							return true;
					return false;
				} else if (node.Name == "Defined")
					return Macros[tn.Attributes["Macro"].Value] != null;
				else if (node.Name == "InternalId") {
					object t = VTable[tn.Attributes["TableRef"].Value];
					if (t == null)
						throw new GeneralException(KB.K("Referenced object is not set"));
					if (!(t is Table))
						throw new GeneralException(KB.K("Object referenced by TableRef is not a Table"));
					return (Field)refobj == ((Table)t).Id;
				} else if (node.Name == "ExternalId")
						throw new GeneralException(KB.K("<ExternalId> test not supported yet"));
				else if (node.Name == "HasDefaults")
					return ((Table)refobj).Defaults == BoolOption.True;
				else if (node.Name == "HasLog")
					return ((Table)refobj).Log == BoolOption.True;
				else if (node.Name == "HasTableDoc")
					return ((Table)refobj).Doc != null;
				else if (node.Name == "HasSessionScope")
					return ((Table)refobj).Scope == Table.ScopeValue.Session;
				else if (node.Name == "HasMultipleScope")
					return ((Table)refobj).Scope == Table.ScopeValue.Multiple;
				else if (node.Name == "HasFieldDoc")
					return ((Field)refobj).Doc != null;
				else if (node.Name == "Calculation") {
					Calculation c = ((Field)refobj).Value;
					if (c == null)
						return false;
					XmlAttribute sat = node.Attributes["Hosting"];
					if (sat == null)
						return true;
					object enval = System.Enum.Parse(typeof(Calculation.HostingOptions), sat.Value, false);
					if (enval == null)
						throw new GeneralException(KB.K("Unknown 'Hosting' specification"));
					return c.Hosting == (Calculation.HostingOptions)enval;
				} else if (node.Name == "Constrained") {
					int countLimit = int.MaxValue;
					int numLimit = int.MaxValue;
					bool linkismine = true;
					bool linkisyours = true;
					ForeignConstraint.LinkageTypes? mustbe;
					mustbe = null;
					XmlAttribute sat = node.Attributes["Type"];
					if (sat != null)
						if (sat.Value == "Unique")
							linkismine = false;
						else
							linkisyours = false;
					sat = node.Attributes["Linkage"];
					if (sat != null) {
						linkisyours = false;
						object enval = System.Enum.Parse(typeof(ForeignConstraint.LinkageTypes), sat.Value, false);
						if (enval == null)
							throw new GeneralException(KB.K("Unknown 'Linkage' specification"));
						mustbe = (ForeignConstraint.LinkageTypes)enval;
					}
					sat = node.Attributes["OrdinalUnder"];
					if (sat != null)
						countLimit = int.Parse(sat.Value);
					sat = node.Attributes["CountUnder"];
					if (sat != null)
						numLimit = int.Parse(sat.Value);
					if (linkisyours && ((Field)refobj).UConstrainedBy != null && ((Field)refobj).UConstrainedBy.ConstrainedFields.Count < numLimit && ((Field)refobj).UConstrainedByIndex < countLimit)
						return true;
					if (linkismine && ((Field)refobj).FConstrainedBy != null && ((Field)refobj).FConstrainedBy.ConstrainedFields.Count < numLimit && ((Field)refobj).FConstrainedByIndex < countLimit)
						if (mustbe == null || ((Field)refobj).FConstrainedBy.LinkageType == mustbe.Value)
							return true;
					return false;
				} else if (node.Name == "Constraint") {
					XmlAttribute sat = node.Attributes["CountUnder"];
					if (sat != null)
						if (((Constraint)refobj).ConstrainedFields.Count >= int.Parse(sat.Value))
							return false;
					sat = node.Attributes["Type"];
					if (sat != null) {
						if (sat.Value == "Unique") {
							if (!(refobj is UniqueConstraint))
								return false;
						} else if (!(refobj is ForeignConstraint))
							return false;
					}
					sat = node.Attributes["Linkage"];
					if (sat != null) {
						if (!(refobj is ForeignConstraint))
							throw new GeneralException(KB.K("Cannot test 'Linkage' setting of non-Foreign constraint"));
						object enval = System.Enum.Parse(typeof(ForeignConstraint.LinkageTypes), sat.Value, false);
						if (enval == null)
							throw new GeneralException(KB.K("Unknown 'Linkage' specification"));
						if (((ForeignConstraint)refobj).LinkageType != (ForeignConstraint.LinkageTypes)enval)
							return false;
					}
					sat = node.Attributes["Cascade"];
					if (sat != null) {
						if (!(refobj is ForeignConstraint))
							throw new GeneralException(KB.K("Cannot test 'Cascade' setting of non-Foreign constraint"));
						if (((ForeignConstraint)refobj).Cascade != Statics.GetBoolAttr(node, "Cascade"))
							return false;
					}
					return true;
				} else if (node.Name == "Compare") {
					StringBuilder hold = sb;
					sb = new StringBuilder();
					RenderGroup((XmlElement)node.FirstChild, false);
					string ltext = sb.ToString();
					sb = new StringBuilder();
					RenderGroup((XmlElement)node.ChildNodes[1], false);
					string rtext = sb.ToString();
					sb = hold;
					string comparison = node.ChildNodes[1].Name;
					if (comparison == "EqualTo")
						return ltext == rtext;
					else if (comparison == "LessThan")
						return ltext.CompareTo(rtext) < 0;
					else if (comparison == "GreaterThan")
						return ltext.CompareTo(rtext) > 0;
					else if (comparison == "LessOrEqualTo")
						return ltext.CompareTo(rtext) <= 0;
					else if (comparison == "GreaterOrEqualTo")
						return ltext.CompareTo(rtext) >= 0;
					else if (comparison == "NotEqualTo")
						return ltext != rtext;
					throw new GeneralException(KB.K("Unexpected expression operation <{0}> found"), node.Name);
				} else if (node.Name == "Type") {
					if (node.Attributes.Count == 0)
						throw new GeneralException(KB.K("<Type> predicate does not test any properties of the type"));
					XmlAttribute sat = null;
					TypeInfo t = (TypeInfo)refobj;
					if ((sat = node.Attributes["Equals"]) != null) {
						TypeInfo st = CurrentDatabase.Context.FromText(sat.Value);
						return st.SubtypeOf(t) && t.SubtypeOf(st);
					}
					if ((sat = node.Attributes["SubsetOf"]) != null)
						if (!t.SubtypeOf(CurrentDatabase.Context.FromText(sat.Value)))
							return false;
					if ((sat = node.Attributes["SupersetOf"]) != null)
						if (!CurrentDatabase.Context.FromText(sat.Value).SubtypeOf(t))
							return false;
					return true;
				} else if (node.Name == "IsPrimary")
					return ((UniqueConstraint)refobj).IsPrimary;
				else if (node.Name == "Nullable")
					return ((Field)refobj).EffectiveType.AllowNull;
				else if (node.Name == "Writeable")
					return !((Field)refobj).WriteType.SubtypeOf(NullTypeInfo.NonNullUniverse);
				else if (node.Name == "SameObject") {
					object r1 = VTable[node.Attributes["Ref1"].Value];
					if (r1 == null)
						throw new GeneralException(KB.K("First referenced object is not set for <{0}> directive"), node.Name);
					object r2 = VTable[node.Attributes["Ref2"].Value];
					if (r2 == null)
						throw new GeneralException(KB.K("Second referenced object is not set for <{0}> directive"), node.Name);
					return r1 == r2;
				} else 
					throw new GeneralException(KB.K("Unexpected expression operation <{0}> found"), node.Name);
			}
		}
		static readonly XmlIntegralTypeAttributesEntry[] XmlIntegralTypeAttributes = {
			new XmlIntegralTypeAttributesEntry("unsignedByte", 8, false), new XmlIntegralTypeAttributesEntry("byte", 8, true),
			new XmlIntegralTypeAttributesEntry("unsignedShort", 16, false), new XmlIntegralTypeAttributesEntry("short", 16, true),
			new XmlIntegralTypeAttributesEntry("unsignedInt", 32, false), new XmlIntegralTypeAttributesEntry("int", 32, true),
			new XmlIntegralTypeAttributesEntry("unsignedLong", 64, false), new XmlIntegralTypeAttributesEntry("long", 64, true),
			new XmlIntegralTypeAttributesEntry("positiveInteger", true, false), new XmlIntegralTypeAttributesEntry("nonNegativeInteger", true, true),
			new XmlIntegralTypeAttributesEntry("negativeInteger", false, false), new XmlIntegralTypeAttributesEntry("nonPositiveInteger", false, true),
			new XmlIntegralTypeAttributesEntry("integer")
		};
		public static readonly string XmlNamespace = "http://www.dalsavik.ca/XmlNamespaces/XAF";
		public static readonly string XmlSchemaURI = "manifest://localhost/Dalsavik/Libraries/XAF/Database/Layout/Schema.xsd";
		// Per-thread compiled schema set used to validate database definition documents
		[ThreadStatic]
		static XmlSchemaSet DBDefSchemaCollection = null;

		struct XmlIntegralTypeAttributesEntry {
			public string Name;
			public object Min, Max;
			public Dalsavik.Libraries.TypeInfo.IntegralTypeInfo Type;
			public XmlIntegralTypeAttributesEntry([Invariant] string name) {
				Name = name;
				Min = Max = null;
				Type = new Dalsavik.Libraries.TypeInfo.IntegralTypeInfo(true, null, null);
			}
			public XmlIntegralTypeAttributesEntry([Invariant] string name, bool positive, bool inclzero) {
				Name = name;
				if (positive) {
					Min = inclzero ? 0 : 1;
					Max = null;
					Type = new Dalsavik.Libraries.TypeInfo.IntegralTypeInfo(true, inclzero ? 0 : 1, null);
				} else {
					Min = null;
					Max = inclzero ? 0 : -1;
					Type = new Dalsavik.Libraries.TypeInfo.IntegralTypeInfo(true, null, inclzero ? 0 : -1);
				}
			}
			public XmlIntegralTypeAttributesEntry([Invariant] string name, int bits, bool signed) {
				Name = name;
				if (signed) {
					Min = ((long)-1) << (bits - 1);
					Max = ~(long)Min;
				} else {
					Min = (long)0;
					Max = bits == 64 ? (object)ulong.MaxValue : ~(((long)-1) << bits);
				}
				Type = new Dalsavik.Libraries.TypeInfo.IntegralTypeInfo(true, Min, Max);
			}
		}

		// A class used to accumulate context from an inclusion operation in the XML definition of a database, which might be
		// shared by several databases being included, together and/or separately.
		protected class XmlInputContext {
			public XmlResolver Resolver;
			public HybridDictionary PreviouslyIncludedDatabases = new HybridDictionary(); // of XML URI strings to Database instances
			public XmlInputContext(XmlResolver res) {
				Resolver = res;
			}
			/// <summary>
			/// Copy-constructor that propogates the already 'included' knowledge forward into an embedded database inclusion
			/// we need to avoid sharing the collection between different instances of Database since it may need to differ in content 
			/// a little, but the knowledge of what's included already can all be shared.
			/// </summary>
			/// <param name="outer"></param>
			public XmlInputContext(XmlInputContext outer) {
				Resolver = outer.Resolver;
				foreach (DictionaryEntry entry in outer.PreviouslyIncludedDatabases)
					PreviouslyIncludedDatabases.Add(entry.Key, entry.Value);
			}
			/// <summary>
			/// Satisfies the Factory design pattern, so that derivations are created in any other database that we read in.
			/// </summary>
			/// <returns></returns>
			public virtual Database CreateDatabaseForInclusion() {
				return new Database();
			}
		}
	}
}
