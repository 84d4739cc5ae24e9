using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.Collections {
	/// <summary>
	/// This class extends the .Net HashSet{} class (which in turn is an unsorted collection where the elements
	/// are used as keys). Most of the methods in the base class have exactly
	/// the same function (so look there for details) but we have added named constructors for easier documentation,
	/// minor extensions and a downcast-free Clone method instead of the inherited IClonable interface.
	/// </summary>
	[Serializable]
	[ComVisible(false)]
	public class Set<ElementT> : HashSet<ElementT> {
		// Define the default constructor in explicit form so C# documentation can find it
		public Set() : base() { }
		// Define the de-serializing constructor so that the compiler will recognize that it does the same as the base class one
		protected Set(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		public Set(IEqualityComparer<ElementT> comparer)
			: base(comparer) {
		}
		public Set(IEnumerable<ElementT> copyFrom)
			: base(copyFrom) {
		}

		public Set(IEnumerable<ElementT> copyFrom, IEqualityComparer<ElementT> comparer)
			: base(copyFrom, comparer) {
		}
		public Set<ElementT> Clone() {
			// Passes Comparer so the copy uses the same equality rule as this set.
			return new Set<ElementT>(this, Comparer);
		}
		/// <summary>
		/// Add a value - the value must not already be in the set
		/// </summary>
		/// <param name="val"></param>
		public void AddUnique(ElementT val) {
			// HashSet.Add returns false for a duplicate under Comparer. That is turned into an
			// exception so no duplicate passes unnoticed.
			if (!Add(val))
				throw new GeneralException(KB.K("Element already in the Set"));
		}
		/// <summary>
		/// Throws System.IndexOutOfRanceException when Count==0.
		/// </summary>
		public ElementT AnyElement {
			get {
				// Returns whichever element enumeration yields first; no particular element is
				// guaranteed.
				foreach (ElementT e in this)
					return e;
				throw new IndexOutOfRangeException(GeneralKeyBuilder.I("Set does not contain any elements"));
			}
		}
		/// <summary>
		/// Tell whether any element in the given collection is contained in the set. Note that
		/// the given collection should not contain any duplicates according to the Comparer.
		/// Actually this function is no different than the HashSet{}.Overlaps() but is left
		/// here for backward compatibility.
		/// </summary>
		public bool Intersects(IEnumerable<ElementT> other) {
			foreach (ElementT e in other) {
				if (Contains(e))
					return true;
			}
			return false;
		}
		/// <summary>
		/// Tell whether any element in the other Set&lt;&gt; is contained in this set.
		/// When both sets share the same Comparer, this loops over the elements of the smaller
		/// set and checks whether each is in the larger one.
		/// </summary>
		public bool Intersects(Set<ElementT> other) {
			// Enumerates the smaller set and probes the larger one. This is only valid when both
			// sets share one Comparer object, since otherwise the two directions could disagree.
			if (ReferenceEquals(Comparer, other.Comparer) && other.Count > Count)
				return other.Intersects(this);	// Efficiency gain
			return Intersects((IEnumerable<ElementT>)other);
		}
		/// <summary>
		/// Always false.
		/// </summary>
		public bool IsReadOnly {
			get {
				return false;
			}
		}
	}
}
// vim: tw=120:cin:sw=4:ai:nowrap
