using Dalsavik.Libraries;

namespace Dalsavik.TelvaLix.Controls {
	/// <summary>
	/// The texts of the record kinds that views and reports tell apart by a flag.
	/// </summary>
	public static class ViewRecordTypes {
		public static readonly EnumValueTextRepresentations IsPreventiveEnumText = EnumValueTextRepresentations.NewForBool(KB.K("Corrective"), null, KB.K("Preventive"), null);
	}
}
