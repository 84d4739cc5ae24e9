using System;
using System.Collections.Generic;

using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.UI.Arranger {
	/// <summary>
	/// The simplest class implementing IArrayElementProvider: one that actually stores (a reference to) the array of values.
	/// This is a common base for arrays of varying types.
	/// </summary>
	/// <typeparam name="T">Type of the array elements</typeparam>
	public class ActualArray<T> : IArrayElementProvider<T> {
		/// <summary>
		/// Holds the caller's array reference, so later changes to that array show through the
		/// indexer.
		/// </summary>
		private readonly T[] Values;
		public ActualArray(T[] values) {
			Values = values;
		}
		/// <summary>
		/// The values held here never change, so subscriptions are accepted and dropped and the
		/// event never fires.
		/// </summary>
		public event ArrangerInformationChangedEvent InfoChanged {
			add { }
			remove { }
		}
		public T this[int index] {
			get {
				return Values[index];
			}
		}
	}
	/// <summary>
	/// This is a base for arrays that provide an unbounded set of elements, some of which are exceptions (if any exceptions were provided)
	/// and the others all have the same default value. Direct provision of the array elements is not provided, this is intended as a base class.
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public class VirtualArray<T> : IArrayElementProvider<T> {
		T pDefaultValue;
		ICountProvider CountProvider;
		/// <summary>
		/// The length of the array is computed by the CountProvider and adding this Offset (used to specify the offset of additional children).
		/// </summary>
		readonly int CountAdjustment;
		/// <summary>
		/// Each entry keys an index to a pair of (precedence stamp, value); a larger stamp means
		/// the exception was set more recently.
		/// </summary>
		Dictionary<int, Tuple<uint, T>> Exceptions;
		uint Precedence;
		/// <summary>
		/// Provides the framework for an array who's implementation can supply whatever values are asked for.
		/// </summary>
		/// <param name="countProvider">The source of the length of the array to which indices must be in 0..(CountProvider.Count - 1) </param>
		/// <param name="defaultValue">The default values for indices larger than the max exception setting.</param>
		/// <param name="countAdjustment">An extra amount to add to CountProvider.Count in computing the index beyond which "virtual" values are provided.</param>
		public VirtualArray(ICountProvider countProvider, T defaultValue, int countAdjustment = 0) {
			CountProvider = countProvider;
			// Subscribes so that count changes are passed on to this array's own InfoChanged
			// listeners. The subscription is never removed.
			CountProvider.InfoChanged += OnInfoChanged;
			CountAdjustment = countAdjustment;
			// This goes through the property, so InfoChanged fires during construction, before any
			// listener can be attached.
			DefaultValue = defaultValue;
		}
		/// <summary>
		/// The value that will be returned for any index not explicitly covered by an exception.
		/// </summary>
		public T DefaultValue {
			get {
				return pDefaultValue;
			}
			set {
				pDefaultValue = value;
				OnInfoChanged();
			}
		}
		/// <summary>
		/// Events to notified when anything that might affect the value of this[] changes. This even is the specification of IArrayElementProvider's use of the event.
		/// </summary>
		public event ArrangerInformationChangedEvent InfoChanged;
		/// <summary>
		/// Notify interested parties of this event. This method exists so that we can reduce subsequent changes to how the InfoChange event is handled.
		/// </summary>
		protected void OnInfoChanged() {
			if (InfoChanged != null)
				InfoChanged();
		}
		public T this[int index] {
			get {
				// The index is measured relative to Count + CountAdjustment. For example, with
				// Count 5 and adjustment 1, index 8 maps to virtual index 2, and index 3 maps to
				// −3.
				int virtualIndex = index - ((int)CountProvider.Count + CountAdjustment);
				if (Exceptions != null) {
					Tuple<uint, T> indexResult;
					if (Exceptions.TryGetValue(index, out indexResult)) {
						Tuple<uint, T> virtualResult;
						// We may have defined an exception that matches the computed virtualIndex and defined it after we defined the one that matches the raw index.
						if (Exceptions.TryGetValue(virtualIndex, out virtualResult) && virtualResult.Item1 > indexResult.Item1)
							return virtualResult.Item2;
						return indexResult.Item2;

					}
					else if (Exceptions.TryGetValue(virtualIndex, out indexResult))
						return indexResult.Item2;
				}
				return DefaultValue;
			}
		}
		/// <summary>
		/// Used at initial construction time and when any of the information used to create the results of calls to this[] (other than the contents of the
		/// exceptions list) change.
		/// </summary>
		/// <param name="index">The index of the element to set as an exception</param>
		/// <param name="value">The value to use for the specified element.</param>
		public void SetException(int index, T value) {
			if (Exceptions == null)
				Exceptions = new Dictionary<int, Tuple<uint, T>>();
			// Setting the same index again replaces its entry and gives it a new, higher
			// precedence stamp.
			Exceptions[index] = new Tuple<uint, T>(Precedence++, value);
			OnInfoChanged();
		}
	}
}
