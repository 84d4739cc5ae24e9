using System;
namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// The objects created from this base class must implement:
	///		A persistent numeric value of at least 32 bits
	///			(or at least one reproducible from or small enough as a uint to map into this space).
	///		"Virtual" behaviours such as default values, "end-of-line", "end-of-file", etc. and an indefinite number of them.
	///			The abstract object CountProvider (set in the constructor) must support index values of 0 to (Count-1), (presumably
	///			enumerating the specific values of this class) and these can be accessed in the derived classes
	///			with a simple 
	///				if (index &lt; CountProvider.Count)
	///			Indexes >= CountProvider.Count should always be legal index values, however, returning some relevant value.
	///		A mechanism for storing specific values for every value of index &lt; some positive integer limit and an ability to
	///			query what the highest such index value is (derived classes need to keep track of the maximum index they stored with a
	///			specific value since they need that value to call the constructor of this class.)
	/// Objects that derive from this one are used to provide:
	/// (a) run-time values suitable as parameters to a JustifyingOneDimensionalArranger
	/// (b) masking oblique elements for a JustifyingOneDimensionalArranger.Variable wrapper
	/// (c) the cell lengths of a MatrixArranger to be handle the Count or Band providers of a GridArranger
	/// </summary>
	public abstract class VirtualArrayProviderBase {
		/// <summary>
		/// Access to the count information for the results.
		/// </summary>
		protected ICountProvider CountProvider;
		/// <summary>
		/// An "extendable" array containing specific values for entries at the beginning of the array. It is a direct array of boxed values which may be null.
		/// </summary>
		private Object[] SpecificValues;
		/// <summary>
		/// An "extendable" array containing specific values for entries at the end of the array (entry Count-x will be stored here as SpecificValuesFromEnd[x]).
		/// It is a direct array of boxed values which may be null.
		/// </summary>
		private Object[] SpecificValuesFromEnd;
		/// <summary>
		/// Construct a base object using the supplied count object to specify the count-information.
		/// </summary>
		/// <param name="countProvider"></param>
		public VirtualArrayProviderBase(ICountProvider countProvider) {
			// The count provider must be non-null; its InfoChanged is forwarded so a count change
			// reaches this object's own listeners.
			CountProvider = countProvider;
			// Subscribing here means the count provider holds a reference to this object for as
			// long as it lives.
			CountProvider.InfoChanged += OnInfoChanged;
		}
		/// <summary>
		/// The number of elements that must be provided by the array representation.
		/// </summary>
		public abstract uint ArrayProviderCount { get; }
		/// <summary>
		/// Derived classes access their specific values using this method.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		protected Object GetSpecificValue(int index) {
			// The front array wins: a value set from the start shadows one set from the end for
			// the same resolved index.
			if (SpecificValues != null && index <= SpecificValues.GetUpperBound(0) && SpecificValues[index] != null) {
				return SpecificValues[index];
			}
			if (SpecificValuesFromEnd != null) {
				// Converts to a distance from the end, so with ArrayProviderCount 5, index 3 looks
				// in slot 2; an index past the count gives a negative slot and falls through to
				// null.
				index = (int)ArrayProviderCount - index;
				if (index >= 0 && index <= SpecificValuesFromEnd.GetUpperBound(0) && SpecificValuesFromEnd[index] != null) {
					return SpecificValuesFromEnd[index];
				}
			}
			// Null means no specific value; derived indexers substitute their defaults.
			return null;
		}
		/// <summary>
		/// Derived classes set their specific values using this method. After setting teh value we call OnInfoChanged() to notify the ArrangerClient.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="theValue"></param>
		protected void SetSpecificValue(int index, Object theValue) {
			// Negative indexes address the end array, so -2 stores in slot 2 and is read back for
			// index ArrayProviderCount-2.
			bool wantNegativeEndIndex = index < 0;
			Object[] workingArray;
			int arraySize = 0;
			if (wantNegativeEndIndex) {
				// Index zero can only reach the front array, so slot 0 of the end array is never
				// written here.
				index = -index;
				workingArray = SpecificValuesFromEnd;
			} else {
				workingArray = SpecificValues;
			}
			if (workingArray != null)
				arraySize = workingArray.Length;
			// The array grows to exactly index+1, copying old entries; intermediate slots stay
			// null and read as unset.
			if (index >= arraySize) {
				int newSize = index + 1;
				Object[] newArray = new Object[newSize];
				if (workingArray != null)
					workingArray.CopyTo(newArray, 0);
				if (wantNegativeEndIndex) {
					workingArray = SpecificValuesFromEnd = newArray;
				} else {
					workingArray = SpecificValues = newArray;
				}
			}
			// Storing null clears a specific value so the default is returned again.
			workingArray[index] = theValue;
			// Notification follows the store so listeners reading the properties see the new
			// value.
			OnInfoChanged();
		}
		/// <summary>
		/// A place to collect references to clients interested when something (anything) has changed about the information in the Arranger sense,
		/// convenient for change notifications to those clients (who should read all of the properties of this object to find the changes.
		/// </summary>
		public event ArrangerInformationChangedEvent InfoChanged;
		/// <summary>
		/// Internal use - a convenient spelling of calling the InfoChanged event conditional on it being non-null.
		/// </summary>
		protected void OnInfoChanged() {
			// With no subscribers the event field is null, so raising it unguarded would throw.
			if (InfoChanged != null)
				InfoChanged();
		}
	}
}
