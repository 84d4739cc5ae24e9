using System;
namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// This class is used to create a StandardJustificationProvider to use with a JustifyingOneDimensionalArranger, allowing
	/// it to provide Justification values to a container where all rows (for example) have the same justification values, and a DefaultJustification
	/// property is an abvious improvement over a standard array interface when the justification in use the the standard one all the time (or nearly so),
	/// with deviations for special rows.
	/// </summary>
	public class VirtualArrayJustificationsProvider: VirtualArrayProviderBase, JustifyingOneDimensionalArranger.IJustificationProvider {
		/// <summary>
		/// Stored directly in the constructor, so construction raises no InfoChanged.
		/// </summary>
		private JustifyingOneDimensionalArranger.Justifications pDefaultJustification;
		/// <summary>
		/// Construct a justification provider with a default justification
		/// </summary>
		/// <param name="countProvider"></param>
		public VirtualArrayJustificationsProvider(ICountProvider countProvider, JustifyingOneDimensionalArranger.Justifications defaultJustification): base(countProvider) {
			// No event yet to be tied, can't broadcast any changes in the sense of an Arranger in the middle of changing where
			// we update the Virtual values "on demand" when clients call get indexer (as opposed to trying to keep
			// a list in sync with everything that can change it.) Initialization is OK after teh base constructor registers for
			// changes in the count object.
			pDefaultJustification = defaultJustification;
		}
		/// <summary>
		/// The value to use for any element that doesn;t have a specific value.
		/// </summary>
		public JustifyingOneDimensionalArranger.Justifications DefaultJustification {
			get { return pDefaultJustification; }
			// Changing the default notifies listeners so every element using it is re-read.
			set { pDefaultJustification = value; OnInfoChanged(); }
		}
		/// <summary>
		/// Count is how much to return.
		/// </summary>
		public override uint ArrayProviderCount { get { return CountProvider.Count; } }

		/// <summary>
		/// Always returns a non-null value.
		/// </summary>
		public JustifyingOneDimensionalArranger.Justifications this[int index] {
			get {
				Object res = GetSpecificValue(index);
				if (res == null) {
					// Unset and out-of-range indexes both fall back to the default justification.
					return pDefaultJustification;
				} else {
					// Values are boxed enum values stored by this indexer's setter, so the
					// unboxing cast matches.
					return (JustifyingOneDimensionalArranger.Justifications)res;
				}
			}
			set { SetSpecificValue(index, value); }
		}
	}
}
