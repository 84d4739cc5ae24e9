using System.Xml;
using Dalsavik.Libraries.Translation;

#pragma warning disable 1591	// No XML comment for public members

namespace Dalsavik.Libraries.RDL {
	/// <summary>
	/// C# class representing Named element
	/// </summary>
	[System.ComponentModel.DesignerCategory(null)]
	public abstract class NamedElement
		: RdlBase {
		/// <summary>
		/// Any class derived from this element should call this as the initializer
		/// </summary>
		/// <param name="name">
		/// The name of the item. Pass null to have the Name property getter invoke the
		/// name generator.
		/// </param>
		protected NamedElement([Invariant]string name)
			: base() {
			// A null name is allowed here; the Name getter then generates one the first time it is
			// read.
			pName = name;
			hasContent = true;
		}
		protected NamedElement()
			: base() {
		}
		private static int nameCounter = 0;
		/// <summary>
		/// Internal convenience method to handle creating unique names
		/// </summary>
		internal static string NameGenerator(string identifier) {
			// The counter is static and shared by every element type, so generated names are like
			// "Grouping3" and stay unique across types until ResetNameCounter.
			return Strings.IFormat("{0}{1}", identifier, ++nameCounter);
		}
		/// <summary>
		/// Write over the name counter between reports to avoid any clash
		/// </summary>
		public static void ResetNameCounter() {
			nameCounter = 0;
		}
		/// <summary>
		/// Return the name of this object, which can be safely generated.
		/// </summary>
		public string Name {
			// Derived classes are not required to invoke the NameGenerator;
			// if the name on this object is null at time of use, it
			// is set to the XML identifier, plus a system-wide counter
			get {
				if (pName == null)
					pName = NameGenerator(XmlIdentifier);
				// Reading Name marks the element as having content, because the name is written
				// out as an attribute from then on.
				hasContent = true;
				return pName;
			}
		}
		/// <summary>
		/// This class forms the base for:
		/// DataSet, DataField, Grouping, ReportItem
		/// </summary>
		protected override void AddProperties(XmlElement node) {
			Helpers.AddAttribute(node, "Name", Name);
		}

		private string pName;
	}
}
