using System;
namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// This class combines the two ways of dealing with a 2N+1 dimensional array like JustifyingOneDimensionalArrange.GapsArray and
	/// MatrixArranger.Ordering.CellArrays.Lens into a single class. You can use an alternate class (VirtualArrayGapProvider) to deal
	/// specifically with the N+1 gaps, and can delegate the N childern in the 2N+1 positions to an InfiniteArrayUInProvider using AlignmentArray.
	/// However, it turns out to be convenient in many cases to handle these by returning the N+1 gaps in the values returned when the index value
	/// is even and the N childeren in the values returned when the index value is odd. This class extends the VirtualArrayProviderBase with a DefaultChildValue
	/// returned when the index is odd and outside the range of values set using the indexer and DefaultGapValue returned when the index is even and
	/// unset.
	/// </summary>
	public class VirtualArrayUIntChildAndGapProvider: VirtualArrayProviderBase, IUIntProvider {
		private uint pDefaultGapValue;
		private uint pDefaultChildValue;
		/// <summary>
		/// Construct an object using the count as a basis and with defined defaults for returning values before the first indexer value
		/// is set, or where a value has not been set.
		/// </summary>
		/// <param name="countProvider"></param>
		/// <param name="defaultGapValue"></param>
		/// <param name="defaultChildValue"></param>
		public VirtualArrayUIntChildAndGapProvider(ICountProvider countProvider, uint defaultGapValue, uint defaultChildValue): base(countProvider) {
			// Both defaults go through their setters, each raising InfoChanged, though no
			// listeners exist yet.
			DefaultGapValue = defaultGapValue; DefaultChildValue = defaultChildValue;
		}
		/// <summary>
		/// Default value for any index in the range [0...CountProvider.Count] if we do not have a specific value for it.
		/// </summary>
		public uint DefaultGapValue {
			get { return pDefaultGapValue; }
			set { pDefaultGapValue = value; OnInfoChanged(); }
		}
		/// <summary>
		/// Default value for any index in the range [0...CountProvider.Count) if we do not have a specific value for it.
		/// </summary>
		public uint DefaultChildValue {
			get { return pDefaultChildValue; }
			set { pDefaultChildValue = value; OnInfoChanged(); }
		}
		/// <summary>
		/// Claim to have 2*Count+1 values.
		/// </summary>
		public override uint ArrayProviderCount { get { return CountProvider.Count*2+1; } }
		/// <summary>
		/// Indexed values come from the DefaultGapValue for even indexes outside the range [0...CountProvider.Count], or unset values on even indexes.
		/// They come from the DefaultChildValue and the indexed values for odd indexes.
		/// </summary>
		public uint this[int index] {
			get {
				Object res = GetSpecificValue(index);
				if (res == null) {
					// Odd indexes are children and even ones gaps, so for Count 2 the indexes 0,
					// 2, 4 are gaps and 1, 3 are children.
					if (index % 2 != 0)
						return DefaultChildValue;
					else
						return DefaultGapValue;
				}
				// Unboxing requires the stored object to be a uint exactly, which the setter
				// guarantees.
				return (uint)(res);
			}
			set { SetSpecificValue(index, value); }
		}
	}
}
