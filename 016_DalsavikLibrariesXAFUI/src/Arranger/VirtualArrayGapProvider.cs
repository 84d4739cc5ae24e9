using System;
namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// This class is used to extend the "list" of gap sizes of a JustifyingOneDimensionSize, which is otherwise
	/// limited in length to the count of the individual elements. If you follow an Arranger definition oriented
	/// approach to its creation, you will wind up with a JustifyingOneDimensionArranger.Variable container
	/// providing the most widely useful one, and it will wrap another container which must be a
	/// JustifyingOneDimenionalArranger that accepts the selection and gap arrays from the wrapping variable
	/// container. This would be the object created, and because it needs to provide up to 2*N+1 values
	/// (where N is the count of items in the GridArranger - and this object provides the "gaps" and must
	/// ensure that a +1 for the last value is done as part of its indexer code).
	/// It allows for any index [0..2N] to have different values, and unspecified values are taken from
	/// the DefaultValue property.
	/// </summary>
	public class VirtualArrayGapProvider: VirtualArrayProviderBase, IOneDimensionalArrangerInformationProvider {
		/// <summary>
		/// This is a wrapper class around the description above so it can be used to provide the input
		/// to a JustifyingOneDimensionalArranger
		/// </summary>
		/// <param name="countProvider"></param>
		public VirtualArrayGapProvider(ICountProvider countProvider): this(countProvider, new OneDimensionalArrangerInformation(0)) {
		}
		/// <summary>
		/// If there are no specific values set in the indexer, we return this default.
		/// </summary>
		/// <param name="countProvider"></param>
		/// <param name="defaultValue"></param>
		public VirtualArrayGapProvider(ICountProvider countProvider, OneDimensionalArrangerInformation defaultValue): base(countProvider) {
			// Going through the property raises InfoChanged, but no listener can be attached
			// during construction.
			DefaultValue = defaultValue;
		}
		private OneDimensionalArrangerInformation pDefaultValue;
		public OneDimensionalArrangerInformation DefaultValue {
			get { return pDefaultValue;}
			// Every change of the default notifies listeners, even if the value is unchanged.
			set { pDefaultValue = value; OnInfoChanged(); }
		}
		/// <summary>
		/// This object provides values to 2N+1 dimensional array, in order to handle the contents of a container using this information it must supply
		/// the N+1 values between the N values pertaining to individual items, plus the N additional values that must be associated with the items.
		/// </summary>
		public override uint ArrayProviderCount { get { return CountProvider.Count + 1; } }
		/// <summary>
		/// This object always returns a non-null value.
		/// </summary>
		public OneDimensionalArrangerInformation this[int index] {
			get {
				Object res = GetSpecificValue(index);
				if (res == null) {
					// Any index without a specific value, including those beyond the count, yields
					// the default.
					return DefaultValue;
				} else {
					// The cast assumes only OneDimensionalArrangerInformation values were stored
					// via this class.
					return (OneDimensionalArrangerInformation)res;
				}
			}
			set { SetSpecificValue(index, value); }
		}
		/// <summary>
		/// A convenience method to set the same value (Minimum == Desired == Maximum).
		/// </summary>
		/// <param name="index"></param>
		/// <param name="val"></param>
		public void SetSame(int index, uint val) {
			// One value serves as minimum, desired and maximum, stored as a specific value at that
			// index.
			SetSpecificValue(index, new OneDimensionalArrangerInformation(val));
		}
		/// <summary>
		/// A convenience method to set the same value (Minimum == Desired == Maximum).
		/// </summary>
		public void SetSameDefault(uint val) {
			DefaultValue = new OneDimensionalArrangerInformation(val);
		}

	}
}
