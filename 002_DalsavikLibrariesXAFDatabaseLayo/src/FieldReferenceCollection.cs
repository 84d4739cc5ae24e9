using System;
using System.Collections;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	/// <summary>
	/// Maintains a list of references to Fields in the constraint's owner table.
	/// </summary>
	public class FieldReferenceCollection : ArrayList, IComparable {
		private Constraint pOwner;
		internal FieldReferenceCollection(Constraint owner) {
			pOwner = owner;
		}
		internal FieldReferenceCollection(Constraint owner, ArrayList contents)
            : base(contents) {
			pOwner = owner;
		}
		public Constraint Owner {
			get {
				return pOwner;
			}
		}
		/// <summary>
		/// Hides the untyped Add so only Fields can be added from outside.
		/// </summary>
		private object Add(object o) {
			return base.Add(o);
		}

		public Field Add(Field field) {
			base.Add(field);
			return field;
		}

		public new Field this[int index] => (Field)base[index];
		/// <summary>
		/// Ennumerates the components of the collection (sorting the components as they are compared(
		/// </summary>
		/// <param name="obj">The collection to be compared to this instance.</param>
		/// <returns>0 when both items are qeual;
		/// a negative number if this item preceeds the rhs object;
		/// a positive number if this items follows the rhs item
		/// - the actual values may NOT represent the relative position of the component
		/// - they are an ordered (sorted) comparison of the keys.
		/// </returns>
		/// <remarks>The number of components in each collection may be different - in this case, the return value is determined
		/// by the total number of components between the lesser of the two collections each of which had equal key values for its
		/// comparable components</remarks>
		public int CompareTo(object obj) {
			ArrayList obj2 = (ArrayList)obj;
			// Compares element by element up to the shorter length; the first difference decides.
			int count = Count > obj2.Count ? obj2.Count : Count, n;
			int v;
			for (n = 0, v = 0; n < count && v == 0; n++)
				v = this[n].CompareTo(obj2[n]);
			if (v != 0)
				return v;
			// When the common prefix is equal, the shorter list sorts first: (A) before (A, B).
			return Count.CompareTo(obj2.Count);
		}
	}
}
