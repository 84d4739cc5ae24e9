using System.Collections;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	/// <summary>
	/// This datastructure contains sets of typed objects for which Equals and GetHashCode can be used to detect a match
	/// without requiring that the EXACT instance of the object be found in the dependency set. This
	/// can be used to avoid updating many data structures which use distinct but identically described
	/// objects for the same conceptual dependency.
	/// The object implements GetHashCode and Equals such that:
	/// the object is first constructed from a known distinct instance set and added. Attempts to add another instance of the same type with the same value will be effectively ignored because 
	/// GetHashCode will not return a value that is different from an instance with the same value that was previously added to the set.
	/// Attempts to delete an object with the same value as a previously added object will result in the previous object being deleted.
	/// </summary>
	public class ReadonlyDependencySet : IEnumerable {
		protected Hashtable Table;

		#region IEnumerable
		/// <summary>
		/// Return an enumerator for the items currently in the set. Currently-unsafe, since a GetEnumerator(), modification to the set and then use
		/// of the enumerator will lead to unpredictable results. For this reason the set implements only IEnumerable instead of anything more elaborate.
		/// 
		/// May return item objects for an item for which Equals() has determined it is equal to an existing item in the set
		/// </summary>
		public IEnumerator GetEnumerator() {
			// Keys keep the instance stored first; a later Add of an equal object replaces only
			// the stored value, so enumeration keeps yielding the first-added instance.
			return Table.Keys.GetEnumerator();
		}
		#endregion
		/// <summary>
		/// This type exposes no mutators and its parameterless constructor is protected, so this
		/// shared instance stays empty.
		/// </summary>
		static private ReadonlyDependencySet pEmpty = new ReadonlyDependencySet();
		/// <summary>
		/// Return a don't-ever-use-for-anything ReadonlyDependencySet. It is guaranteed to always be empty and can be used where a
		/// DependencySet is not allowed but an empty default is needed (e.g. an empty MultiDependency).
		/// </summary>
		static public ReadonlyDependencySet Empty {
			get {
				return pEmpty;
			}
		}
		protected ReadonlyDependencySet() {
			Table = new Hashtable();
		}
		/// <summary>
		/// Construct a ReadonlyDependencySet using the same set of dependencies as the given set. Subsequent changes to the model set are reflected immediately in the
		/// new set.
		/// </summary>
		public ReadonlyDependencySet(ReadonlyDependencySet toShare) {
			// The Hashtable is shared rather than copied, so any change through either set appears
			// in both.
			Table = toShare.Table;
		}
		/// <param name="disambiguate">An unused discriminator param to cause the overloaded variation of the constructor to
		/// be chosen by a ReadonlyDependencySet()+(DepSet). If the first operand is constructed by "new ReadonlyDependencySet()",
		/// the result will be a DependencySet and not a ReadonlyDependencySet.
		/// </param>
		protected ReadonlyDependencySet(ReadonlyDependencySet toCopy, int disambiguate) {
			// The copy is shallow: the item objects are shared, but adding or removing in either
			// set does not affect the other.
			Table = new Hashtable(toCopy.Table);
		}
		/// <summary>
		/// Return true if the object has no dependencies within it.
		/// </summary>
		public bool IsEmpty() {
			// The empty shared set and a newly constructed set both report true here.
			return Table.Count == 0;
		}
		public bool Contains(TypedObject o) {
			// Values are the objects themselves, so a lookup returns null only when no equal key
			// is present. Hashtable throws on a null key, so o must not be null.
			return (Table[o] != null);
		}
		public static DependencySet operator |(ReadonlyDependencySet left, ReadonlyDependencySet right) {
			// Left is copied first so the operator never alters its operands; the result is a new
			// editable set.
			DependencySet d = new DependencySet(left);
			return d.Union(right);
		}
		public static DependencySet operator &(ReadonlyDependencySet left, ReadonlyDependencySet right) {
			DependencySet d = new DependencySet(left);
			return d.Intersect(right);
		}
		public static DependencySet operator -(ReadonlyDependencySet left, ReadonlyDependencySet right) {
			DependencySet d = new DependencySet(left);
			return d.Remove(right);
		}
		public static DependencySet operator ^(ReadonlyDependencySet left, ReadonlyDependencySet right) {
			// Each side is computed on its own copy, so neither operand changes. For example,
			// {a,b} ^ {b,c} gives {a} united with {c}, which is {a,c}.
			return (left - right).Union(right - left);
		}
	}
	/// <summary>
	/// The DependencySet class can have objects added and deleted
	/// </summary>
	public class DependencySet : ReadonlyDependencySet {
		/// <summary>
		/// Construct an empty dependency set.
		/// </summary>
		public DependencySet() {
		}
		/// <summary>
		/// Copy an existing ReadonlyDependencySet (doesn't share the storage, by value).
		/// </summary>
		public DependencySet(ReadonlyDependencySet toCopy)
			: base(toCopy, 0) {
		}
		/// <summary>
		/// Add the given Typedobject to the set. If this is not the first instance added to the set with equal value,
		/// the new instance will replace the previously-added instance GetEnumerator may be used to retrieve all operations
		/// that depend on a value equal to the one of the object that was added with this AddDependency. 
		/// </summary>
		public void Add(TypedObject o) {
			// The indexer is used instead of Hashtable.Add, so adding an equal object overwrites
			// the entry instead of throwing.
			Table[o] = o;
		}
		/// <summary>
		/// Remove the given TypedObject from the set. If another object equal to o already exists in the set, the dependency on that object
		/// will be removed. Enumeration of the set will reveal that o is no longer dependend upon.
		/// </summary>
		public void Remove(TypedObject o) {
			Table.Remove(o);
		}
		/// <summary>
		/// Add all elements in other to this. this's copy of the elements with conflicting hash code/equals result will have replaced element removed.
		/// </summary>
		public DependencySet Union(ReadonlyDependencySet other) {
			foreach (TypedObject d in other) {
				// Setting by key rather than calling Hashtable.Add means equal items already
				// present do not throw.
				Table[d] = d;
			}
			return this;
		}
		/// <summary>
		/// Remove all elements in this that do not exist in other
		/// </summary>
		public DependencySet Intersect(ReadonlyDependencySet other) {
			// This - other is built into a separate copy before any removal, so this table is
			// never changed while it is being enumerated.
			return Remove(this - other);
		}
		/// <summary>
		/// Remove all elements in other from this.
		/// </summary>
		public DependencySet Remove(ReadonlyDependencySet other) {
			foreach (TypedObject d in other) {
				// Removing a key that is not present does nothing, so items of other missing from
				// this are ignored.
				Table.Remove(d);
			}
			return this;
		}
	}
	#region KB

	class KB : Translation.KB {
		/// <summary>
		/// Field initializers run before the static constructor body, so Instance already exists
		/// when K(null) calls BuildKey on it.
		/// </summary>
		static KB Instance = new KB();

		/// <summary>
		///  Declare our KB content as being in the same resource file as our declaration. This will only succeed the first time for a given resource file (but silently fail thereafter).
		/// </summary>
		static KB() {
			Translation.KB.DeclareAssemblyProvidesTranslationsUsingResource(KB.K(null), System.Reflection.Assembly.GetExecutingAssembly());
		}
		/// <summary>
		///  Returns a SimpleKey of the given string instance.
		/// </summary>
		/// <param name="s">The passed string may not be null.</param>
		/// <returns>Returns the key for the given string.</returns>
		public static Translation.SimpleKey K([Translation.Context(Level = 1)] string s) { return Instance.BuildKey(s); }
	}

	#endregion

	/// <summary>
	/// Converts values of one type (UnEncoded) to and from the values of the type they are stored as (Encoded).
	/// </summary>
	public interface IValueEncoder {
		object Encode(object trueValue);
		object UnEncode(object encodedValue);
		Dalsavik.Libraries.TypeInfo.TypeInfo Encoded { get; }
		Dalsavik.Libraries.TypeInfo.TypeInfo UnEncoded { get; }
	}
	/// <summary>
	/// An instance of an object that provides IValueEncoder instances usable within a database instance.
	/// </summary>
	public interface IValueEncoderProvider {
		/// <summary>
		/// Return an IValueEncoder usable within a database instance that uses the specified encodedType
		/// for the given 'real' typeToEncode.
		/// </summary>
		IValueEncoder GetValueEncoder(Dalsavik.Libraries.TypeInfo.TypeInfo typeToEncode, Dalsavik.Libraries.TypeInfo.TypeInfo encodedType);
	}
}
