using Dalsavik.Libraries;

namespace Dalsavik.TelvaLix.Controls {
	public partial class TISchedule : TIGeneralMB3 {
		/// <summary>
		/// A schedule's inhibit flags: false defers the work order, true inhibits it.
		/// </summary>
		public static readonly EnumValueTextRepresentations DeferInhibitEnumText = EnumValueTextRepresentations.NewForBool(KB.K("Defer"), null, KB.K("Inhibit"), null);
	}
}
