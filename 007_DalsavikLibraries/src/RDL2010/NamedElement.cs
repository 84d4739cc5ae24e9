namespace Dalsavik.Libraries.RDL2010 {
	using System.Xml;
	using System.Diagnostics;

	/// <summary>
	/// Represents the RDL "NamedElement" complex type from http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition/reportdefinition.xsd
	/// </summary>
	public abstract class NamedElement : RdlBase {
		protected override void AddProperties(XmlElement node) {
			Helpers.AddAttribute(node, "Name", Name);
		}

		protected NamedElement([Dalsavik.Libraries.Translation.Invariant] string name)
			: base() {
			this.pName = name;
			this.hasContent = true;
		}

		protected NamedElement()
			: base() {
		}
		/// <summary>
		/// Shared across all instances, so generated names depend on creation order unless
		/// ResetNameCounter is called first.
		/// </summary>
		private static int nameCounter;
		/// <summary>
		/// Reset the counter used to generate automatic names.
		/// Each name generates in each call to Report.ValueAsXmlDocument() or Report.ValueAsStream() will then be identical,
		/// resulting in perfectly stable output results.
		/// </summary>
		public static void ResetNameCounter() {
			nameCounter = 0;
		}

		/// <summary>
		/// Assigns an automatic name if one has not been assigned.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public string Name {
			// Reading Name assigns a number on first access and marks the element as having
			// content, so even a read changes output.
			get {
				if (pName == null)
					pName = Strings.IFormat("{0}{1}", XmlIdentifier, ++nameCounter);
				hasContent = true;
				return pName;
			}
		}
		private string pName;
	}
}
