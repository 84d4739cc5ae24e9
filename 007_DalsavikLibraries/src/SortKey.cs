using Dalsavik.Libraries;

namespace Dalsavik.Libraries
{
	/// <summary>
	/// A structure used to define a pair of value and whether it's a sort criteria or not
	/// </summary>
	/// <typeparam name="VT">The type of The value</typeparam>
	public struct SortKey<VT>
	{
		/// <summary>
		/// The value used in a given expression
		/// </summary>
		public readonly VT Value;

		/// <summary>
		/// Set it to True if the value should be sorted in descending (Z-A) order
		/// else the value will be sorted by ascending order.
		/// </summary>
		public readonly bool Descending;
		public SortKey(VT value, bool descending)
		{
			Value = value;
			Descending = descending;
		}
	}
}
