using System;
using System.Reflection;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using Dalsavik.Libraries.Translation;
using System.Diagnostics.CodeAnalysis;

namespace Dalsavik.Libraries.Xml
{
	/// <summary>
	/// An exception representing the case where the target of a Uri was not accessible.
	/// </summary>
	public class DocumentNotFoundException : Exception {
		/// <summary>
		/// Construct a DocumentNotFoundException.
		/// </summary>
		/// <param name="uri">The absolute URI of the entity which was not opened.</param>
		/// <param name="inner">An inner exception which was the cause of the error, or null.</param>
		public DocumentNotFoundException (string uri, System.Exception inner)
			: base (inner, KB.K ("Cannot get entity associated with uri '{0}'"), uri) {
		}
	}

	/// <summary>
	/// Structure containing the Uri of the source of a particular line of XML data.
	/// </summary>
	/// <remarks>
	/// Grievously, C# doesn't have a default no-argument constructor available for structs, so the explicit zero
	/// value constructor is required.
	/// </remarks>
	internal struct XmlInputLocation {
		/// <summary>
		/// The Uri of the source of the particular line of input XML; either a http: or a file: Uri.
		/// </summary>
		public string SourceURI;
		/// <summary>
		/// The line number of the line of input XML data. One (1) is the first line of input data.
		/// </summary>
		public int SourceLine;
		/// <summary>
		/// The Character number of the character of input XML data. One (1) is the first character in the line of input data.
		/// </summary>
		public int SourceCharacter;
		/// <summary>
		/// Constructor of an input line:character reference.
		/// </summary>
		/// <param name="uri">The Uri to associate with the line:character number</param>
		/// <param name="lno">A line number, previous defined line number + 1 (or 1 for the first invocation)</param>
		/// <param name="cno">A Character number, the initial character in the line of input data, or 1 (for the first character in the XML element).</param>
		public XmlInputLocation (string uri, int lno, int cno) {
			SourceURI = uri;
			SourceLine = lno;
			SourceCharacter = cno;
		}
	}
	/// <summary>
	/// Extends the .NET XmlResolver by allowing http: and file: style URL's.
	/// </summary>
	/// <remarks>
	/// manifest: URL's are also supported to permit the building of programs with their configurations
	/// built using embedded resources.
	/// </remarks>
	public class ManifestXmlResolver : XmlUrlResolver {
		/// <summary>
		/// A collection of assemblies to search implicitly when given a manifest:-style URI without an explicit assembly name.
		/// </summary>
		/// <remarks>
		/// The use of this variable is such that it shouldn't be made public as its name & use may change in the future.
		/// </remarks>
		List<Assembly> DefaultAssemblies;

		/// <summary>
		/// Build a resolver for resources stored in manifest resources.
		/// </summary>
		/// <remarks>
		/// Assemblies can be registered using RegisterAssembly to extend the set of assemblies that search for
		/// implied assemblies in manifest: URI's.
		/// <para>
		/// This class resolves manifest: URI's without an assembly name against any resources in an assembly
		/// registered using RegisterAssembly.
		/// </para>
		/// </remarks>
		public ManifestXmlResolver () {
			DefaultAssemblies=new List<Assembly> ();
		}

		/// <summary>
		/// Build a resolver for resources stored in manifest resources with a given default Assembly.
		/// </summary>
		/// <param name="def_asm">The Assembly which is the origin of the resources to load.</param>
		public ManifestXmlResolver (Assembly def_asm)
			: this() {
			RegisterAssembly (def_asm);
		}
		/// <summary>
		/// Register an additional assembly to search for manifest: resources when no assembly is specified in a URI.
		/// </summary>
		/// <remarks>
		/// RegisterAssembly can always be called to extend the list of assemblies that is search for manifest: URI's.
		/// </remarks>
		/// <param name="to_reg">The assembly to register to search for resources implicitly.</param>

		public void RegisterAssembly (Assembly to_reg) {
			if (!DefaultAssemblies.Contains (to_reg))
				DefaultAssemblies.Add (to_reg);
		}
		/// <summary>
		/// Return the result of interpreting a URI as one of the resource (or directory) types.
		/// </summary>
		/// <remarks>
		/// The return type is either a Stream (for resources and files) or a IEnumerable for directories.
		/// </remarks>
		/// <param name="absoluteUri">The URI to resolve.</param>
		/// <param name="role">The XMLSchema role that this URI is performing.</param>
		/// <param name="ofObjectToReturn">Type of the object to return.</param>
		/// <returns>A Stream, or null.</returns>

        [SuppressMessage ("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Reviewer: CC already performed.")]
		public override object GetEntity (Uri absoluteUri, string role, Type ofObjectToReturn) {
			// A manifest URI has the form manifest:/resname or manifest:/assembly,resname; every
			// other scheme goes to the base file/http resolver.
			if (absoluteUri.Scheme==GeneralKeyBuilder.I ("manifest")) {
				// Only loopback URIs are accepted, so a manifest URI with a remote host is
				// rejected outright.
				if (!absoluteUri.IsLoopback) {
					throw new GeneralException (KB.K ("Cannot load manifest resources from remote (non-local) Urls"));
				}
				// Splitting with a limit of 2 keeps any later commas in the resource name. For
				// example "/Asm,Cfg/a.xml" gives "Asm" and "Cfg/a.xml", which becomes "Cfg.a.xml".
				String[] splitPath = absoluteUri.AbsolutePath.Substring (1).Split (new char[] { ',' }, 2);
				String resName = splitPath[splitPath.GetUpperBound (0)].Replace ('/', '.'); // NOTE: splitPath.length is either 1 (manifest:/resname) or 2 (manifest:/assemblyname,resname)
				System.IO.Stream entity;

				// The URL specifies an assembly
				if (splitPath.GetLength (0)==2 && splitPath[0].Length != 0) {
					Assembly targetAssy = null;

					// Try loading as a UNC Path or filesystem path. If so, try and load the assembly from there.
					if (splitPath[0].StartsWith (GeneralKeyBuilder.I (@"\\")) || (Char.IsLetter (splitPath[0][0]) && splitPath[0].Substring (1).StartsWith (GeneralKeyBuilder.I (@":\")))) {
						try { targetAssy = Assembly.LoadFile (splitPath[0]); } catch { }
					}

					// Either Strong or Weak Name are valid when specifying names. Reflection handles this, and loads the appropriate assembly.
					if (targetAssy == null) {
						// Assembly.Load throws for an unknown name, so in practice that exception
						// reaches the caller before the null check below.
						targetAssy = Assembly.Load (new AssemblyName (splitPath[0]));
					}

					if (targetAssy == null) {
						throw new DocumentNotFoundException (absoluteUri.AbsoluteUri, null);
					}

					// The stream is null when the assembly has no resource of that name, and the
					// caller gets null.
					entity = targetAssy.GetManifestResourceStream (resName);
				}
				// The URL omits specifying an assembly load as possible
				else {
					entity = null;
					// The registered assemblies are searched in the order they were registered;
					// the first match wins, and null comes back when none holds the resource.
					foreach (Assembly implAssy in DefaultAssemblies) {
						entity = implAssy.GetManifestResourceStream (resName);
						if (entity != null)
							break;
					}
				}
				return entity;
			}
			return base.GetEntity (absoluteUri, role, ofObjectToReturn);
		}
	}
	/// <summary>
	/// Some utility functions for processing XML schemas and Docuemnts.
	/// </summary>
	/// <remarks>
	/// These functions are helpers for general XML applications and .NET XML handling; they are now mostly unused
	/// in this application; these include resolving a URI, validating an XML document against a schema, reading a
	/// schema collection and reading a Document against its schema collection, stripping resultant comments from
	/// ReadXmlDocument, and reporting on locations
	/// </remarks>

    public class Statics {
        /// <summary>
        /// Setup a <cref ref="ManifestXmlResolver">Resolver</cref> for the assemblies we contain.
        /// </summary>
        public static void SetupResolver (ManifestXmlResolver res) {
            res.RegisterAssembly (Assembly.GetExecutingAssembly ());
        }
		/// <summary>
		/// Convert an XML attribute representing "true", "false" or not-present into a BoolOption.
		/// </summary>
		/// <param name="node">The XML element to search.</param>
		/// <param name="attrname">The attribute to evaluate.</param>
		/// <returns>The BoolOption settings represented by the result.</returns>

		public static BoolOption GetBoolAttr (XmlNode node, [Invariant] string attrname) {
			XmlAttribute p = node.Attributes[attrname];
			if (p==null)
				return BoolOption.Unspecified;
			// Only the exact lowercase texts are recognised. "True" or "1" give Unspecified, the
			// same as a missing attribute.
			if (p.Value==GeneralKeyBuilder.I ("true"))
				return BoolOption.True;
			if (p.Value==GeneralKeyBuilder.I ("false"))
				return BoolOption.False;
			return BoolOption.Unspecified;
		}
		/// <summary>
		/// Convert an XML attribute representing "true", "false" or not-present into a bool default.
		/// </summary>
		/// <param name="node">The XML element to search.</param>
		/// <param name="attrname">The attribute to evaluate.</param>
		/// <param name="defVal">The default value (true, false)</param>
		/// <returns>A boolean value for the attribute.</returns>

		public static bool GetBoolAttr (XmlNode node, [Invariant] string attrname, bool defVal) {
			XmlAttribute p = node.Attributes[attrname];
			if (p==null)
				return defVal;
			// An unrecognised value gives defVal, the same as an absent attribute.
			if (p.Value==GeneralKeyBuilder.I ("true"))
				return true;
			if (p.Value==GeneralKeyBuilder.I ("false"))
				return false;
			return defVal;
		}
		/// <summary>
		/// Generates the text representation for the enumeration BoolOption.
		/// </summary>
		/// <remarks>
		/// If the state is Unspecified, null is returned, otherwise "true" or "false" are returned for True and False respectively.
		/// </remarks>
		/// <param name="op">The boolean option to represent.</param>
		/// <returns>A text constant (not translatable)</returns>
		[return:Invariant]
		public static string GetBoolAttrText (BoolOption op) {
			switch (op) {
			case BoolOption.True:
				return "true";
			case BoolOption.False:
				return "false";
			default:
				return null;
			}
		}

		/// <summary>
		/// Convert a literal attribute (ask, show, hide) values to UIEnum values
		/// </summary>
		/// <param name="node">The XML element to search.</param>
		/// <param name="attrname">The attribute to evaluate.</param>
		/// <returns>A UIEnum repsenting the value (Unspecified if not present)</returns>

		public static UIEnum GetUIAttr (XmlNode node, [Invariant] string attrname) {
			XmlAttribute p = node.Attributes[attrname];
			if (p==null)
				return UIEnum.Unspecified;
			// The match is case-sensitive; any other value maps to Unspecified.
			if (p.Value==GeneralKeyBuilder.I ("ask"))
				return UIEnum.Ask;
			if (p.Value==GeneralKeyBuilder.I ("show"))
				return UIEnum.Show;
			if (p.Value==GeneralKeyBuilder.I ("hide"))
				return UIEnum.Hide;
			return UIEnum.Unspecified;
		}
		/// <summary>
		/// Return a text constant representing the argument to the UIEnum.
		/// </summary>
		/// <param name="val">The UIEnum to convert to text.</param>
		/// <returns>A text constant, or null, for the ask (ask), show (show) and hide (hide) values.</returns>
		[return:Invariant]
		public static string GetUIAttrText (UIEnum val) {
			switch (val) {
			case UIEnum.Ask:
				return "ask";
			case UIEnum.Show:
				return "show";
			case UIEnum.Hide:
				return "hide";
			default:
				return null;
			}
		}

		/// <summary>
		/// Create an XML schema collection, optionally including a schema build from a file.
		/// </summary>
		/// <remarks>
		/// The returned schema collection presumes the (portable) encoding used by the MSOffice suite, where different
		/// aspects of an application document are stored as multiple XML documents in a ZIP file. The schemas may use
		/// multiple namespaces and the resultant schema collection can be used to validate a document against any or all
		/// of the schemas included.
		/// </remarks>
		/// <param name="schema_resolver">If not null, uses this resolver URLs are expected to have absolute (non-relative URI's)</param>
		/// <param name="schema_uri">If not null, creates a schema from the file (resolved with schema_resolver) and adds (non-destructively) it into the schema collection.</param>
		public static XmlSchemaSet CreateSchemaValidationSchemaSet (XmlResolver schema_resolver, [Invariant] string schema_uri = null) {
			// Build the document using the XML resolver provided
			XmlSchemaSet schemaSet = new XmlSchemaSet ();
			schemaSet.XmlResolver = schema_resolver;
			// The handler throws, so the first schema error or warning stops Add instead of being
			// collected.
			schemaSet.ValidationEventHandler += sreader_ValidationEventHandler;

			if (schema_uri != null) {
				XmlReaderSettings settings = new XmlReaderSettings (); // nothing to override
				settings.XmlResolver = schema_resolver;

				// A null target namespace makes the schema use its own targetNamespace. The reader
				// is never disposed here.
				schemaSet.Add (null, XmlReader.Create (schema_uri, settings));
			}

			return schemaSet;
		}
		/// <summary>
		/// Read and Parse an XML document, allowing for validation against a schema representation.
		/// </summary>
		/// <remarks>
		/// In the case where the Uri resolves to a known manifest or files: reference, the use of this function is not identical to
		/// using a combination of XmlDocument.Load and XmlSchema.Validate since the schema validation allows use to be
		/// performed while the document is being parsed so that members with default values are assigned through the schema
		/// mechanism. Further, the resolver provided allow URIs of the form "manifest:name" which are not otherwise able to
		/// be resolved.
		/// </remarks>
		/// <param name="schemaCollection">Schemas to use to perform a write-time validation and resolution of defaulted values. May not be null.</param>
		/// <param name="doc_resolver">XML resolver to as part of the validation and part of .NET schema systems. May not be null.</param>
		/// <param name="uri">The absolute (non-relative) Uri to load. May not be null.</param>
		/// <param name="root_node_name">The expected name of the root node (possibly null to skip this check).</param>
		/// <param name="root_node_namespace">The expected namespace of the root node expected (possibly null to skip this check).</param>
		/// <returns>The document as a <c>TXmlDocument</c>; this is a subclass that retains line information per element.</returns>
		/// <exception cref="System.Xml.XmlException">The XmlDocument.Load method is invoked with an empty stream. </exception>
		/// <exception cref="System.UriFormatException">The URI specified in the constructor is not a valid URI.</exception>
		/// <exception cref="System.Exception">An exception occurred while validating the document against its schema collection.</exception>
		public static TXmlDocument ReadXmlDocument (XmlSchemaSet schemaCollection, XmlResolver doc_resolver, [Invariant] string uri, [Invariant] string root_node_name, [Invariant] string root_node_namespace) {
			Stream entity = null;
			try {
				// ResolveUri turns a relative uri into an absolute one. The resulting absolute
				// text becomes the base URI used in error locations.
				var baseURI = doc_resolver.ResolveUri (null, uri);
				try {
					// Get the source document through the resolver.
					entity = (Stream)doc_resolver.GetEntity (baseURI, null, typeof (Stream));
				}
				catch {
					// A failure to fetch the entity, for whatever reason, gives null instead of an
					// exception. An entity that is missing does the same.
					return null;
				}
				if (entity == null) {
					return null;
				}
				return ReadXmlDocument (schemaCollection, doc_resolver, baseURI.AbsoluteUri, entity, root_node_name, root_node_namespace);
			}
			finally {
				// The stream is closed only after parsing is done, because the reader built in the
				// overload reads from it lazily.
				if (entity != null) {
					entity.Close ();
				}
			}
		}
		/// <summary>
		/// Read and Parse an XML document, allowing for validation against a schema representation.
		/// </summary>
		/// <param name="schemaCollection">Schemas to use to perform a write-time validation and resolution of defaulted values. May not be null.</param>
		/// <param name="doc_resolver">XML resolver to as part of the validation and part of .NET schema systems. Always required for this usage.</param>
		/// <param name="uri">The absolute (non-relative) Uri to use for error reporting, defaults, etc, when reading input from defstream.</param>
		/// <param name="defstream">The body of the document to be loaded.</param>
		/// <param name="root_node_name">The expected name of the root node (possibly null to skip this check).</param>
		/// <param name="root_node_namespace">The expected namespace of the root node expected (possibly null to skip this check).</param>
		/// <returns>The document as a <c>TXmlDocument</c>; this is a subclass that retains line information per element.</returns>
		/// <exception cref="System.Xml.XmlException">The XmlDocument.Load method is invoked with an empty stream. </exception>
		/// <exception cref="System.UriFormatException">The URI specified in the constructor is not a valid URI.</exception>
		public static TXmlDocument ReadXmlDocument (XmlSchemaSet schemaCollection, XmlResolver doc_resolver, [Invariant] string uri, Stream defstream, [Invariant] string root_node_name, [Invariant] string root_node_namespace) {
			// Now, Read the document and perform any necessary validation
			XmlReaderSettings settings = new XmlReaderSettings (); // nothing to override
			if (schemaCollection != null) {
				settings.Schemas.Add (schemaCollection);
				// Validating while reading lets the schema fill in default attribute values as the
				// DOM is built, and the handler throws on the first problem.
				settings.ValidationType = ValidationType.Schema;
				settings.ValidationEventHandler += reader_ValidationEventHandler;
			}
			settings.XmlResolver = doc_resolver;

			// The uri argument becomes the reader's BaseURI, which GetReaderLocation reports in
			// errors and which is used to resolve relative references.
			XmlReader reader = XmlReader.Create (defstream, settings, uri);

			// Load the source document using schema validation.
			TXmlDocument document = new TXmlDocument ();
			// Loading through TXmlDocument.Load makes elements remember their line position.
			document.Load (reader);
			// Comments are removed before the root check, so later text handling sees merged text
			// nodes.
			StripXmlComments (document);
			// Check expected node name
			if ((root_node_name != null && document.DocumentElement.Name!= root_node_name)
				|| (root_node_namespace != null && document.DocumentElement.NamespaceURI != root_node_namespace)) {
				// The message names only the parts that were actually required, and the namespace
				// is tested only when one is given.
				if (root_node_name == null)
					throw new System.Exception (Strings.Format (KB.K ("XML document root node must be an element in namespace '{0}'"), root_node_namespace));
				else if (root_node_namespace == null)
					throw new System.Exception (Strings.Format (KB.K ("XML document root node must be <{0}> element"), root_node_name));
				else
					throw new System.Exception (Strings.Format (KB.K ("XML document root node must be <{0}> element in namespace '{1}"), root_node_name, root_node_namespace));
			}

			return document;
		}
		/// <summary>
		/// If an XmlReader has a location, create an object representing that location.
		/// </summary>
		/// <param name="reader">The reader to be inspected.</param>
		/// <returns>The reader's current location, or null if not a line information based reader.</returns>
		public static XmlInputContext GetReaderLocation (XmlReader reader) {
			IXmlLineInfo lr = reader as IXmlLineInfo;
			// Readers without line information give null, so callers must handle a missing
			// location.
			if (lr!=null && lr.HasLineInfo ()) {
				return new XmlInputContext (new XmlInputLocation (reader.BaseURI, lr.LineNumber, lr.LinePosition));
			}
			else
				return null;
		}
		/// <summary>Schema validation error handler for use when reading a schema</summary>
		/// <param name="sender">Doesn't matter; we need to find the location</param>
		/// <param name="e">Doesn't matter; we re-do the throw it with relevant position information</param>
		private static void sreader_ValidationEventHandler (object sender, ValidationEventArgs e) {
			// The sender is cast to XmlReader, so this assumes the schema event comes from a
			// reader. Warnings throw as well.
			throw new GeneralException (e.Exception, KB.K ("Error in XML Schema")).WithContext (GetReaderLocation ((XmlReader)sender));
		}
		/// <summary>Schema validation error handler for use when reading an instance document.</summary>
		/// <remarks>
		/// This routine handles most errors encountered validating a read XML document against a schema; this routine throws
		/// an exception which wraps the specified exception with the current location of the reader to help the user locate the
		/// error in the XML input file.
		/// <para>
		/// This code assumes that the description of the error is clear & concise and doesn't include any information about
		/// the location where the error occured. We don't support specifying custom errors or other contexts using this
		/// facility, though this could be a natural extension should the need arise for a more complex schema to be
		/// used.
		/// </para>
		/// <para>
		/// The MSXML technique of filling in an empty XmlDocument by validating against a schema with the side-activity
		/// of filling in default values for missing attributes and elements is only as good as the default values don't
		/// depend on anything not in the DOM tree (or localname operations); the default value is correct, for example,
		/// if lowercasing the name of the caller is done.
		/// </para>
		/// </remarks>
		/// <param name="sender">The XmlReader that triggered the validation failure</param>
		/// <param name="e">Contains the exception to the wrapped for external use.</param>
        private static void reader_ValidationEventHandler (object sender, ValidationEventArgs e) {
			// Any validation event, warnings included, aborts the load with the reader's current
			// line and column attached.
			throw new GeneralException (e.Exception, KB.K ("Error in XML Document")).WithContext (GetReaderLocation ((XmlReader)sender));
		}

		/// <summary>
		/// Strip any comments from an XmlNode prior to processing.
		/// </summary>
		/// <remarks>
		/// Comments are unreasonable in an XML command file because comments interfere with the text
		/// and whitespace processing of the XML file. The mixture of text for a given element, and comments,
		/// cause the XML processing to create multiple Text nodes and perhaps many SignificantText nodes.
		/// This also affects XmlNode.InnerText, making it unusable because one can have an XmlNodeList
		/// rather than a single XmlNode (text) element.
		/// </remarks>
		/// <param name="node">The node from which to strip comments.</param>

		public static void StripXmlComments (XmlNode node) {
			// Walk the subnodes
			foreach (XmlNode c in node.ChildNodes) {
				// Children are processed first, so comments nested at any depth are removed before
				// this level merges its text.
				StripXmlComments (c);
			}
			// We can't foreach over a modifiable collection, so use conventional loop.
			int i = node.ChildNodes.Count;
			// The loop walks backwards so that removing child i leaves lower indexes valid.
			while (--i >= 0) {
				XmlNode c = node.ChildNodes[i];
				// Comments may be introduced between Text fields that should otherwise be contiguous
				// They don't lend themselves to concatenation because the comment may produce a
				// change in the XmlNodeType for the nodes, so we special case comment removal so
				// we can glue back surrounding text spans after the comment is removed.
				if (c.NodeType==XmlNodeType.Comment) {
					node.RemoveChild (c);
					// After the removal, index i names the node that followed the comment. Merging
					// needs a node both before and after it.
					if (i > 0 && i <= node.ChildNodes.Count - 1) {
						// Only text and significant whitespace are merged, so CDATA and elements
						// next to a comment are left separate.
						if (node.ChildNodes[i - 1].NodeType==XmlNodeType.SignificantWhitespace || node.ChildNodes[i - 1].NodeType==XmlNodeType.Text) {
							if (node.ChildNodes[i].NodeType==XmlNodeType.SignificantWhitespace || node.ChildNodes[i].NodeType==XmlNodeType.Text) {
								// Whitespace followed by text is folded into the text node so the node keeps its Text type.
								if (node.ChildNodes[i - 1].NodeType==XmlNodeType.SignificantWhitespace && node.ChildNodes[i].NodeType==XmlNodeType.Text) {
									c = node.ChildNodes[i - 1];
									node.ChildNodes[i].Value = c.Value + node.ChildNodes[i].Value;
									node.RemoveChild (c);
								}
								else { // the normal case
									// Otherwise the following node is appended onto the preceding
									// one. Two whitespace nodes stay SignificantWhitespace, and
									// text followed by whitespace stays Text.
									c = node.ChildNodes[i];
									node.ChildNodes[i - 1].Value += c.Value;
									node.RemoveChild (c);
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// A class to represent an XmlDocument element gained through loading an XmlDocument with an XmlReader.
	/// </summary>
	/// <remarks>
	/// In order to access the line & character number of an element that fails its schema validation, we need to
	/// both have a supporting IExceptionContext structure and to flag its creation from a validated reader to
	/// ensure it has a location.
	/// </remarks>
    public class TXmlDocument : XmlDocument {
		
		/// <summary>
		/// The reader that the XmlDocument was loaded from (if such is available).
		/// </summary>
		/// <remarks>
		/// The public access to the item thus provided allows the location of an element to be inspected independent of the fact
		/// that the .NET parser flags invalid documents as not valid (but doesn't give sufficient information in the text resulting
		/// from the exception to work out *what* element is invalid, let alone where).
		/// </remarks>

		internal XmlReader Reader;

		public TXmlDocument () {}

		/// <summary>
		/// Load a document, taking note of the location of any reader as we go.
		/// </summary>
		/// <param name="rdr">The (optional) reader to be used to load with.</param>

		public override void Load (XmlReader rdr) {
			// The reader is kept only while loading and only when it can report lines;
			// CreateElement reads it during base.Load.
			if (rdr is IXmlLineInfo)
					Reader = rdr;
			base.Load (rdr);
			// The reader is cleared so that elements created after loading get no stale position.
			// It is not cleared if base.Load throws.
			Reader = null;
		}
		/// <summary>
		/// Create an element; if the parse contains line information, create a TXmlElement that contains a line description to be used in error reporting.
		/// </summary>
		/// <param name="prefix">An optional prefix for the element's namespaceURI.</param>
		/// <param name="localname">The (qualified) name of the element to create.</param>
		/// <param name="namespaceURI">The namespaceURI owning the element to create.</param>
		/// <returns>An XmlElement that may (if Load finds the reader has line information available).</returns>
		public override XmlElement CreateElement (string prefix, string localname, string namespaceURI) {
			XmlInputContext refLocation;
			// The assignment inside the condition runs only when Reader is set. Elements get a
			// location only while a line-aware load is in progress.
			if (Reader==null || (refLocation = Statics.GetReaderLocation (Reader))==null)
				return base.CreateElement (prefix, localname, namespaceURI);
			else
				return new TXmlElement (refLocation, prefix, localname, namespaceURI, this);
		}
	}
	/// <summary>
	/// A class to represent an XmlDocument element containing line number information.
	/// </summary>
	/// <remarks>
	/// This class implemented the IExceptionContext to specify part of the location of an element within an XML document;
	/// in this case, the line:character location that is the same as the location of the original begin-element marker for
	/// the element.
	/// </remarks>

    public class TXmlElement : XmlElement, IExceptionContext {
		private XmlInputContext pInputContext;

		#region IExceptionContext Members

		protected internal TXmlElement (XmlInputContext location, string prefix, string localname, string namespaceURI, TXmlDocument doc)
			: base (prefix, localname, namespaceURI, doc) {
			// The location is captured when the element is created, which is when the reader
			// stands on its start tag.
			pInputContext = location;
		}
		
		/// <summary>
		/// Describe the location of the reader when this element was created and loaded.
		/// </summary>
		/// <remarks>
		/// To implement IExceptionContext.
		/// </remarks>
		/// <returns>The full file path and line:character where the opening tag of the element was seen.</returns>
		public string GetPhrase () {
			return pInputContext.GetPhrase ();
		}

		#endregion
	}
	/// <summary>
	/// A helper class for basic (http/file scheme) URI operations and evaluations.
	/// </summary>
	/// <remarks>
	/// Collected together for general reuse, as the .NETFramework didn't provide the sought-after functionality.
	/// </remarks>
	public static class UriUtilities {
		/// <summary>
		/// Determine if a URI has an associated protcol identifier.
		/// </summary>
		public static bool HasProtocolIdentifier ([Invariant] string uriString) {
			return UriWithProtocolPattern.IsMatch (uriString);
		}
		/// <summary>
		/// Pattern used to determine if the parameter begins with a Uri.
		/// </summary>
		static Regex UriWithProtocolPattern = new Regex (GeneralKeyBuilder.I (@"^\w{2,}:."), RegexOptions.Singleline);

		/// <summary>
		/// Set the protocol in the Url if not already present.
		/// </summary>
		/// <param name="uriString">The Url expected as input.</param>
		/// <param name="protocolPrefix">The protocol prefix such as "http://" to make a string.</param>
		/// <returns>If the uriString has no protocol specified, returns the concatenation of protocolPrefix and uriString, otherwise it returns uriString.</returns>
		[return:Invariant]
		public static string SetImpliedProtocol ([Invariant] string uriString, [Invariant] string protocolPrefix) {
			if (HasProtocolIdentifier (uriString))
				return uriString;
			// Nothing is inserted between the two parts, so protocolPrefix must carry its own
			// separator such as "://".
			return protocolPrefix + uriString;
		}
	}
	/// <summary>
	/// Represents the location in an XML input document of data returned from some operation.
	/// </summary>
	/// <remarks>
	/// This class is used to represent a line:character location in an XmlElement used to provide context for error reporting.
	/// </remarks>

	public class XmlInputContext : IExceptionContext {
        /// <summary>The line location that reading last reported; assumes a State=Element && NodeType=Element position.</summary>
		internal XmlInputLocation Location;
		/// <summary>Constructor called by attribute functions to preserve a location context.</summary>
		internal XmlInputContext (XmlInputLocation loc) {
			Location = loc;
		}
		/// <summary>
		/// Describe the XML location as <c>Uri(line,character)</c>
		/// </summary>
		/// <returns>A string describing the XML parse location.</returns>
        public string GetPhrase () {
            return Strings.IFormat ("{0}({1},{2})", StripFileURIPrefix (Location.SourceURI), Location.SourceLine, Location.SourceCharacter);
		}
        private string StripFileURIPrefix (string s) {
            try {
                // A null or relative URI makes the Uri constructor throw, and the catch then
                // returns the text unchanged.
                var uri = new Uri (s);
                return uri.GetComponents (UriComponents.Path, UriFormat.Unescaped);
            }
            catch {
                return s;
            }
        }
	}
}
