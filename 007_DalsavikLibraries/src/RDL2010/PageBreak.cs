/*
 * Describes a page break for XML output: where it falls, whether it is disabled and whether page
 * numbering restarts. BreakLocation is written as required and the other two as optional. Content
 * is reported when any of the three is set.
 */
using System.Diagnostics;
using System.Xml;
namespace Dalsavik.Libraries.RDL2010 {
	[DebuggerDisplay("PageBreak {DebugOutput}")]
	public class PageBreak:RdlBase {
		private PageBreakType? pBreakLocation;
		private bool? pDisabled;
		private bool? pResetPageNumber;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public PageBreakType? BreakLocation {
			get {
				return pBreakLocation;
			}
			set {
				pBreakLocation = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? Disabled {
			get {
				return pDisabled;
			}
			set {
				pDisabled = value;
			}
		}
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public bool? ResetPageNumber {
			get {
				return pResetPageNumber;
			}
			set {
				pResetPageNumber = value;
			}
		}
		protected override void AddProperties(XmlElement node) {
			Helpers.AddProperty(Cardinality.Required, node, "BreakLocation", pBreakLocation);
			Helpers.AddProperty(Cardinality.Optional, node, "Disabled", pDisabled);
			Helpers.AddProperty(Cardinality.Optional, node, "ResetPageNumber", pResetPageNumber);
		}
		internal override bool HasContent {
			get {
				return hasContent = hasContent || pBreakLocation.HasValue || pDisabled.HasValue || pResetPageNumber.HasValue;
			}
		}
		/// <summary>
		/// Defaults to Between. Passing null leaves BreakLocation unset, so HasContent then depends
		/// on the other two fields.
		/// </summary>
		public PageBreak(PageBreakType? breakLocation = PageBreakType.Between)
			: base() {
			BreakLocation = breakLocation;
		}
	}
}
