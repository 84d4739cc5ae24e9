namespace Dalsavik.Libraries.XAF.UI {
	/// <summary>
	/// An enum containing enumerators identifying the important
	/// classification levels for feedback providers.
	/// </summary>
	/// <remarks>
	/// This enumeration is only defined to be used in appropriately constructed arrays indexed
	/// by the enumerators here. It is a mistake if you feel a need to use this as an actual Enum with some formatting
	/// code or unordered set of values.
	/// It is in order of decreasing severity without considering the effect of special properties on other decisions.
	/// That is, for example, the Disabled classification may be considered more severe than Error or even corruption
	/// of the node tree being validated only when that classification provides an ignore override. Otherwise it should
	/// be the least severe of the bunch.
	/// <para>Vital values must be represented by Error and Required since these feedback providers become WantNoProcessByOwner
	/// on errors at the internal node and thus the validation exceptions float up to the top of the node tree where
	/// the dialog shows them.
	/// </para>
	/// </remarks>
	public enum FeedbackProviderClassifications {
		Error,
		Required,
		Warning,
		Disabled,
		/// <summary>
		/// This sentinel equals the number of real classifications, so it serves as the size of
		/// arrays indexed by this enum; add new members before it.
		/// </summary>
		NextClassToDefine
	}
}
