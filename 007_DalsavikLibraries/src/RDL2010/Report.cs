/*
 * Builds an RDL report definition in memory and turns it into XML. Callers fill in sections, data
 * sources, data sets, parameters, variables, code and images through properties whose collection
 * getters create empty lists on first read; AddProperties then writes each part from the backing
 * fields in a fixed element order. ToXml supplies a fresh XmlDocument when none is given, and both
 * ValueAsXmlDocument and ValueAsStream build a new tree on each call. Embedded images are
 * de-duplicated so an equal image is stored once.
 */
namespace Dalsavik.Libraries.RDL2010 {
	using System;
	using System.IO;
	using System.Xml;
	using System.Text;
	using System.Linq;
	using System.Diagnostics;
	using System.Collections.Generic;

	/// <summary>
	/// Represents the RDL Report complex type from http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition/reportdefinition.xsd
	/// </summary>
	public class Report : RdlBase {
		/// <summary>
		/// Marks the report as having content from the start and seeds Code with two VB helpers
		/// that convert between tick counts and TimeSpan values; later AddCode calls append after
		/// them, while assigning Code replaces them.
		/// </summary>
		public Report()
			: base() {
			this.hasContent = true;
			// StdCode functions required for transformations support.
			this.AddCode(@"
				function DoubleTicksToTimeSpan(inVal as Nullable(of double)) as Nullable(of TimeSpan)
					if inVal.HasValue then
						return new TimeSpan(CLng(inVal.Value))
					else
						return nothing
					end if
				end function
				function TimeSpanToTicks(inVal as Nullable(of TimeSpan)) as Nullable(of long)
					if inVal.HasValue then
						return inVal.Value.Ticks
					else
						return Nothing
					end if
				end function
			");
		}
		public static readonly string XmlNamespace = Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition");

		/// <summary>
		/// A thousandth of an inch; Size stores inches with a conversion factor of 1.0, so Value is
		/// exactly 0.001.
		/// </summary>
		public static readonly Size Epsilon = new Size(0.001, Size.Units.Inches);

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public int? AutoRefresh {
			get {
				return pAutoRefresh;
			}
			set {
				pAutoRefresh = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? DeferVariableEvaluation {
			get {
				return pDeferVariableEvaluation;
			}
			set {
				this.pDeferVariableEvaluation = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? ConsumeContainerWhiteSpace {
			get {
				return pConsumeContainerWhiteSpace;
			}
			set {
				this.pConsumeContainerWhiteSpace = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string Author {
			[return: Dalsavik.Libraries.Translation.Invariant]
			get {
				return pAuthor;
			}
			[param: Dalsavik.Libraries.Translation.Invariant]
			set {
				this.pAuthor = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string Description {
			get {
				return this.pDescription;
			}
			set {
				pDescription = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<ReportSection> ReportSections {
			get {
				if (pReportSections == null)
					pReportSections = new List<ReportSection>();
				return this.pReportSections;
			}
			set {
				this.pReportSections = value;
			}
		}
		/// <summary>
		/// Grows the list by one when the index equals the current count: with two sections,
		/// this[2] appends and returns a new third section, while this[3] fails in the List
		/// indexer. Reading ReportSections first ensures pReportSections exists before it is used.
		/// </summary>
		public ReportSection this[int Section] {
			get {
				if (ReportSections.Count == Section) {
					pReportSections.Add(new ReportSection());
				}
				return this.pReportSections[Section];
			}
		}
		/// <summary>
		/// Reads the backing field directly, so Last() throws if no section was ever created or the
		/// list is empty.
		/// </summary>
		public ReportSection LastSection {
			get {
				return this.pReportSections.Last();
			}
		}
		public ReportSection AddSection() {
			ReportSection r = new ReportSection();
			ReportSections.Add(r);
			return r;
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<DataSource> DataSources {
			get {
				if (pDataSources == null)
					pDataSources = new List<DataSource>();
				return this.pDataSources;
			}
			set {
				this.pDataSources = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<DataSet> DataSets {
			get {
				if (pDataSets == null)
					pDataSets = new List<DataSet>();
				return this.pDataSets;
			}
			set {
				this.pDataSets = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public ReportParameters ReportParameters {
			get {
				if (pReportParameters == null)
					pReportParameters = new ReportParameters();
				return this.pReportParameters;
			}
			set {
				this.pReportParameters = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Variables Variables {
			get {
				if (pVariables == null)
					pVariables = new Variables();
				return this.pVariables;
			}
			set {
				this.pVariables = value;
			}
		}

		/// <summary>
		/// Has no setter and no lazy creation: it stays null until the private EmbeddedImage helper
		/// adds the first image.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<EmbeddedImage> EmbeddedImages {
			get {
				return this.pEmbeddedImages;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public Expression Language {
			get {
				return this.pLanguage;
			}
			set {
				this.pLanguage = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string DataElementName {
			get {
				return pDataElementName;
			}
			set {
				this.pDataElementName = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string DataTransform {
			get {
				return pDataTransform;
			}
			set {
				this.pDataTransform = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public DataElementStyle? DataElementStyle {
			get {
				return pDataElementStyle;
			}
			set {
				this.pDataElementStyle = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<string> CodeModules {
			get {
				if (pCodeModules == null)
					pCodeModules = new List<string>();
				return this.pCodeModules;
			}
			set {
				this.pCodeModules = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public List<Class> Classes {
			get {
				if (pClasses == null)
					pClasses = new List<Class>();
				return this.pClasses;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string Code {
			[return: Dalsavik.Libraries.Translation.Invariant]
			get {
				return pCode;
			}
			[param: Dalsavik.Libraries.Translation.Invariant]
			set {
				this.pCode = value;
			}
		}

		/// <summary>
		/// Concatenates with no separator, so each fragment must bring its own line breaks; the
		/// constructor's fragment starts and ends with one.
		/// </summary>
		public void AddCode([Dalsavik.Libraries.Translation.Invariant] string c) {
			if (pCode == null)
				pCode = c;
			else
				pCode += c;
		}
		/// <summary>
		/// Backed by pInitialPageName, which AddProperties writes as the InitialPageName element.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public StringExpr InitialPageNumber {
			get {
				return pInitialPageName;
			}
			set {
				this.pInitialPageName = value;
			}
		}
		/// <summary>
		/// The call order fixes the order of child elements in the output. Backing fields are read
		/// instead of properties so that serializing does not create empty collections for parts
		/// the caller never touched.
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Optional, node, "Description", pDescription);
			Helpers.AddProperty(Cardinality.Optional, node, "Author", pAuthor);
			Helpers.AddProperty(Cardinality.Optional, node, "AutoRefresh", pAutoRefresh);
			Helpers.AddNestedProperties(Cardinality.Any, node, "DataSources", pDataSources);
			Helpers.AddNestedProperties(Cardinality.Any, node, "DataSets", pDataSets);
			Helpers.AddNestedProperties(Cardinality.Required, node, "ReportSections", pReportSections);
			// Only parameters with WasUsed set are written; the null check is needed because Where
			// would throw on a null source.
			if (pReportParameters != null)
				Helpers.AddNestedProperties(Cardinality.Any, node, "ReportParameters", pReportParameters.Where(e => e.WasUsed));
			Helpers.AddProperty(Cardinality.Optional, node, "Code", pCode);
			Helpers.AddNestedProperties(Cardinality.Any, node, "EmbeddedImages", pEmbeddedImages);
			Helpers.AddEnumExpressionProperty(Cardinality.Optional, node, "Language", pLanguage);
			Helpers.AddNestedProperties(Cardinality.Any, node, "CodeModules", "CodeModule", pCodeModules);
			Helpers.AddNestedProperties(Cardinality.Any, node, "Classes", pClasses);
			Helpers.AddNestedProperties(Cardinality.Any, node, "Variables", pVariables);
			Helpers.AddProperty(Cardinality.Optional, node, "DeferVariableEvaluation", pDeferVariableEvaluation);
			Helpers.AddProperty(Cardinality.Optional, node, "ConsumeContainerWhiteSpace", pConsumeContainerWhiteSpace);
			Helpers.AddProperty(Cardinality.Optional, node, "DataTransform", pDataTransform);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementName", pDataElementName);
			Helpers.AddProperty(Cardinality.Optional, node, "DataElementStyle", pDataElementStyle);
			Helpers.AddProperty(Cardinality.Optional, node, "InitialPageName", pInitialPageName);
		}
		/// <summary>
		/// A null owner gets a new XmlDocument, which ValueAsXmlDocument then reads back through
		/// OwnerDocument.
		/// </summary>
		internal override XmlElement ToXml(XmlDocument owner) {
			return base.ToXml(owner ?? new XmlDocument());
		}

		/// <summary>
		/// Each read builds a new document and appends the report element as its root, so two reads
		/// return separate documents.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public XmlDocument ValueAsXmlDocument {
			get {
				XmlElement e = this.ToXml(null);
				e.OwnerDocument.AppendChild(e);
				return e.OwnerDocument;
			}
		}
		/// <summary>
		/// Writes the report element with tab indentation in the given encoding. CloseOutput keeps
		/// its default of false, so closing the writer flushes its buffer into the stream without
		/// closing it; the position is then rewound to 0 so the caller reads from the start, and
		/// the caller owns the stream.
		/// </summary>
		public MemoryStream ValueAsStream(Encoding encoding) {
			MemoryStream stream = new MemoryStream();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.IndentChars = "\t";
			settings.OmitXmlDeclaration = false;
			settings.Encoding = encoding;
			XmlNode node = this.ToXml(null);
			XmlWriter writer = XmlWriter.Create(stream, settings);
			node.WriteTo(writer);
			writer.Close();
			stream.Position = 0;
			return stream;
		}
		public EmbeddedImage EmbeddedImage(string MIMEType, string ImageData) {
			return this.EmbeddedImage(new EmbeddedImage(MIMEType, ImageData));
		}
		/// <summary>
		/// Uses the enum member's name, via ToString, as the MIME type string.
		/// </summary>
		public EmbeddedImage EmbeddedImage(EmbeddedImage.MIME Type, string ImageData) {
			return this.EmbeddedImage(new EmbeddedImage(Type.ToString(), ImageData));
		}

		/// <summary>
		/// Look for a matching embedded image in the current set, if one is found return the instance that matched,
		/// otherwise add and return our argument.
		/// </summary>
		private EmbeddedImage EmbeddedImage(EmbeddedImage image) {
			// Returns an already stored image that Equals the argument, so repeated requests for
			// the same image share one entry; otherwise the list is created if needed and the
			// argument is appended and returned.
			if (pEmbeddedImages != null) {
				EmbeddedImage r = pEmbeddedImages.FirstOrDefault(o => image.Equals(o));
				if (r != null)
					return r;
			}
			else
				pEmbeddedImages = new List<EmbeddedImage>();
			EmbeddedImages.Add(image);
			return image;
		}

		/// <summary>
		/// All backing fields start null; the collection getters above create their lists on first
		/// read, which AddProperties avoids by reading these fields.
		/// </summary>
		private int? pAutoRefresh;
		private bool? pDeferVariableEvaluation;
		private bool? pConsumeContainerWhiteSpace;
		private string pAuthor;
		private string pDescription;
		private List<ReportSection> pReportSections;
		private List<DataSource> pDataSources;
		private List<DataSet> pDataSets;
		private ReportParameters pReportParameters;
		private Variables pVariables;
		private List<EmbeddedImage> pEmbeddedImages;
		private Expression pLanguage;
		private string pDataElementName;
		private string pDataTransform;
		private DataElementStyle? pDataElementStyle;
		private List<string> pCodeModules;
		private List<Class> pClasses;
		private string pCode;
		private StringExpr pInitialPageName;
	}
}
