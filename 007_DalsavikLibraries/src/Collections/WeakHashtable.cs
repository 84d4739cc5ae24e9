using System;
using System.Collections;

namespace Dalsavik.Libraries.Collections {
	// This class is derived from Hashtable to implement the concept of a Hashtable that does not keep a
	// useless (for most purposes) reference to its Keys.  Since we don't count references, there is no need for a
	// client to ever call Dispose on the table, and there is no need for a finalizer.
	public class WeakHashtable : Hashtable {
		public WeakHashtable()
			: base() { }
		public WeakHashtable(IDictionary d)
			: base(d) { }

		public WeakHashtable(int capacity)
			: base(capacity) { }

		public WeakHashtable(IDictionary d, float loadFactor)
			: base(d, loadFactor) { }

		public WeakHashtable(int capacity, float loadFactor)
			: base(capacity, loadFactor) { }

		public WeakHashtable(IEqualityComparer ec)
			: base(ec) { }

		public WeakHashtable(IDictionary d, IEqualityComparer ec)
			: base(d, ec) { }

		public WeakHashtable(int capacity, IEqualityComparer ec)
			: base(capacity, ec) { }

		public WeakHashtable(IDictionary d, float loadFactor, IEqualityComparer ec)
			: base(d, loadFactor, ec) { }

		public WeakHashtable(int capacity, float loadFactor, IEqualityComparer ec)
			: base(capacity, loadFactor, ec) { }

		// What follows are the overridden methods in Hashtable that affect which keys should be used in their
		// internal storage.

		public override void Add(object key, object value) {
			// Runs before the insert, so a table holding many dead keys is rebuilt before it grows
			// further.
			OptionalScrub();
			// Keys are stored only inside a WeakReference, so the table does not keep them alive.
			// Lookups below wrap their argument the same way, so the wrapped keys match.
			base.Add(new WeakKeyWrapper(key), value);
		}

		public override bool Contains(object key) {
			return base.Contains(new WeakKeyWrapper(key));
		}

		public override bool ContainsKey(object key) {
			return base.ContainsKey(new WeakKeyWrapper(key));
		}

		public override Object this[object key] {
			get {
				return base[new WeakKeyWrapper(key)];
			}
			set {
				base[new WeakKeyWrapper(key)] = value;
			}
		}

		public override void Remove(object key) {
			base.Remove(new WeakKeyWrapper(key));
		}

		// What follows are the overridden methods in Hashtable that affect the way in which two keys are
		// compared for equality internally.

		protected override bool KeyEquals(object item, object key) {
			// Reference equality is checked first. It also catches a wrapper compared with itself
			// after its key has died.
			if (item == key)	// Efficiency; also covers when both null
				return true;
			if (item == null || key == null)
				return false;
			Object itemKey = ((WeakKeyWrapper)item).ActualKey;
			Object keyKey = ((WeakKeyWrapper)key).ActualKey;
			if (itemKey == null || keyKey == null)
				return itemKey == keyKey;
			if (EqualityComparer != null) {
				return EqualityComparer.Equals(itemKey, keyKey);
			}
			else {
				return itemKey.Equals(keyKey);
			}
		}

		/// <summary>
		/// Without a comparer this takes the wrapper's hash, which was captured when the wrapper
		/// was created. The bucket therefore stays the same after the key is collected and Target
		/// becomes null.
		/// </summary>
		protected override int GetHash(object key) {
			Object keyKey = ((WeakKeyWrapper)key).ActualKey;
			if (keyKey == null)
				return 0;
			if (EqualityComparer != null) {
				return EqualityComparer.GetHashCode(keyKey);
			}
			else {
				return key.GetHashCode();
			}
		}

		// Finally, define methods needed just to convert the Keys back to unwrapped objects. This also has
		// the side effect of forcing all the Wrapper objects to really become dead (where they
		// might have been resurrected in the enumerator if the enumerator stored a copy of the key rather than the
		// key itself).

		// This just wraps the real KeyCollection to unwrap the WeakKeyWrapper keys.

		public override System.Collections.ICollection Keys {
			get {
				return new KeyCollectionWrapper(base.Keys);
			}
		}


		public override IDictionaryEnumerator GetEnumerator() {
			return new NodeCollectionWrapper(base.GetEnumerator());
		}

		// The above accesses to the base Table tend to grow it without decreasing its size.
		// Here we provide a scrubber that enables a client to force the table to re-create itself
		// discarding WeakRefereces that have died (i.e. null on the Target).  This is also
		// automatically done when the table grows too large because of dead keys.
		public void Scrub() {
			// Snapshots entries with their wrapper keys, then re-adds the wrappers themselves
			// through base.Add, so live entries keep their hash and no key is wrapped twice.
			ArrayList toAdd = new ArrayList(this);
			Clear();	// Throw away what we have in the old table
			foreach (DictionaryEntry d in toAdd) {
				// Only re-add the entries whose keys are still alive.
				if (((WeakKeyWrapper)d.Key).ActualKey != null)
					base.Add(d.Key, d.Value);
			}
			// This is the baseline for OptionalScrub. For example, after a scrub that leaves 10
			// entries, the next scrub comes once Count exceeds 20.
			ScrubbedCount = base.Count;
		}
		private int ScrubbedCount;  // Count of how many Items after the last Scrub.
		private void OptionalScrub() {
			// ScrubbedCount starts at 0, so the first Add into a non-empty table triggers a scrub.
			if (Count > ScrubbedCount * 2)
				Scrub();
		}
		// Define the wrapper classes inside WeakHashtable so that they can reference native members
		// statically and everybody gets used to the idea

		// Create a special object to wrap keys in the Hashtable implementation
		private class WeakKeyWrapper : WeakReference {
			public WeakKeyWrapper(object key)
				: base(key) {
				// The hash is captured while the key is alive, since Target may later return null
				// and the hash must not change.
				HashCode = key != null
						? key.GetHashCode()
						: 0;
			}
			public object ActualKey {
				get {
					return Target;
				}
			}
			public override int GetHashCode() {
				return HashCode;
			}

			public override bool Equals(object obj) {
				Object thisKey = ActualKey;
				// Assumes obj is another WeakKeyWrapper. Two dead keys count as equal here.
				Object otherKey = ((WeakKeyWrapper)obj).ActualKey;

				if (thisKey == null || otherKey == null)
					return thisKey == otherKey;
				return thisKey.Equals(otherKey);
			}
			private readonly int HashCode;
		}

		// This wraps the key collection, since the std collection derived from the keys in the
		// underlying table accesses the wrapper objects.
		private class KeyCollectionWrapper : ICollection {
			private System.Collections.ICollection SubCollection;
			public KeyCollectionWrapper(System.Collections.ICollection subColl) {
				SubCollection = subColl;
			}
			public bool IsSynchronized {
				get {
					return SubCollection.IsSynchronized;
				}
			}
			public Int32 Count {
				get {
					return SubCollection.Count;
				}
			}
			public void CopyTo(Array array, Int32 index) {
			}
			public object SyncRoot {
				get {
					return SubCollection.SyncRoot;
				}
			}
			public System.Collections.IEnumerator GetEnumerator() {
				return new KeyCollectionEnumerator(SubCollection.GetEnumerator());
			}
		}
		// This wraps the enumerator of keys for the same reason as above.
		private class KeyCollectionEnumerator : System.Collections.IEnumerator {
			private System.Collections.IEnumerator SubEnumerator;
			private Object pCurrent;
			public KeyCollectionEnumerator(System.Collections.IEnumerator subEnum) {
				SubEnumerator = subEnum;
			}

			public void Reset() {
				SubEnumerator.Reset();
				pCurrent = null;
			}

			public object Current {
				get {
					return pCurrent;
				}
			}

			public bool MoveNext() {
				// Look for a key that is still there to keep the enumerator happy.
				do {
					if (!SubEnumerator.MoveNext()) {
						pCurrent = false;
						return false;
					}
				}
				while (!((WeakKeyWrapper)SubEnumerator.Current).IsAlive)
					;
				pCurrent = ((WeakKeyWrapper)SubEnumerator.Current).ActualKey;
				return true;
			}
		}
		// This wraps the enumerator of Nodes (aka DictionaryEntries) for the same reason as above.
		private class NodeCollectionWrapper : IDictionaryEnumerator {
			private IDictionaryEnumerator SubEnumerator;
			public NodeCollectionWrapper(IDictionaryEnumerator subEnum) {
				SubEnumerator = subEnum;
			}

			public object Key {
				get {
					// This yields null for an entry whose key has died. Unlike the key enumerator,
					// it does not skip such entries.
					return ((WeakKeyWrapper)SubEnumerator.Key).ActualKey;
				}
			}

			public object Value {
				get {
					return SubEnumerator.Value;
				}
			}

			public DictionaryEntry Entry {
				get {
					return new DictionaryEntry(Key, Value);
				}
			}

			public void Reset() {
				SubEnumerator.Reset();
			}

			public object Current {
				get {
					return Entry;
				}
			}

			public bool MoveNext() {
				return SubEnumerator.MoveNext();
			}
		}
	}
}
