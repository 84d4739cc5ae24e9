using System;
using System.Collections;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.Database.Layout {
	public class NamedObjectCollection : ArrayList {
		private object pOwner;
		/// <summary>
		/// Entries below FirstReference are definitions, the rest are references.
		/// </summary>
		private int FirstReference;

		internal NamedObjectCollection(object owner) {
			pOwner = owner;
		}
		public object Owner {
			get {
				return pOwner;
			}
		}
		public virtual Database Database {
			get {
				object o = Owner;
				// Walks up nested owners until reaching a non-NamedObject, which must be the
				// Database.
				while (o is NamedObject)
					o = ((NamedObject)o).Container.Owner;
				return (Database)o;
			}
		}
		/// <summary>
		/// Get a named object from the collection by a case-insensitive match of its name, or null if there is none.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public NamedObject? this[[Invariant] string name] {
			get {
				// Linear, case-insensitive scan; the first match is returned.
				foreach (NamedObject obj in this) {
					if (NamedObject.NamesEqual(obj.Name, name))
						return obj;
				}
				return null;
			}
		}

		public new NamedObject? this[int idx] => (NamedObject?)base[idx];
		/// <summary>
		/// Add a named object to the collection; definitions are kept ahead of references.
		/// </summary>
		/// <param name="o"></param>
		public NamedObject? Add(NamedObject o) {
			int pos;
			// A reference goes at the end; a definition goes at the boundary and pushes the
			// boundary out.
			if (o.RefOnly)
				pos = Count;
			else
				pos = FirstReference++;
			// Moves whatever occupies pos to the end, so no entry is lost.
			MoveEntry(pos, Count);
			base[pos] = o;
			o.iContainer = this;
			o.iIndex = pos;
			return o;
		}
		public void Remove(NamedObject o) {
			RemoveAt(o.Index);
		}
		public new void RemoveAt(int index) {
			NamedObject obj = this[index];
			obj.iContainer = null;
			obj.iIndex = -1;
			// The hole is filled from the last entry. For a definition, the last definition fills
			// it, then the last entry fills that one's old slot, keeping definitions contiguous.
			if (obj.RefOnly)
				MoveEntry(Count - 1, index);
			else {
				MoveEntry(FirstReference - 1, index);
				MoveEntry(Count - 1, FirstReference - 1);
				FirstReference--;
			}
			base.RemoveAt(Count - 1);
		}
		/// <summary>
		/// Move entries in the collection, ensuring the Index field catches up with the arraylist
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		internal void MoveEntry(int from, int to) {
			// Moving to Count appends; from == Count appends a null slot for the caller to fill.
			if (to == Count) {
				if (from == to) {
					_ = base.Add(null);
					return;
				}
				_ = base.Add(this[from]);
			} else {
				if (from == to)
					return;
				base[to] = this[from];
			}
			// Keeps the moved object's own index in step with its position.
			this[to].iIndex = to;
		}
		/// <summary>
		/// Swap items in the collection, ensuring the underlying indexes are adjusted
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		internal void SwapEntry(int first, int second) {
			NamedObject temp = this[second];
			MoveEntry(first, second);
			base[first] = temp;
			temp.iIndex = first;
		}
		/// <summary>
		/// Resort the provided item because it's RefOnly flag has changed
		/// </summary>
		/// <param name="o"></param>
		internal void ReassignIndex(NamedObject o) {
			// Make sure that the item ends up in the right place based on its current value of RefOnly
			if (o.RefOnly) {
				// Move to end of ordinary members iff it currently appears in the ordinary member list
				if (o.Index >= FirstReference)
					return;
				// The boundary shrinks first so the object is swapped into the last definition
				// slot, which becomes the first reference.
				SwapEntry(o.Index, --FirstReference);
			} else {
				if (o.Index < FirstReference)
					return;
				// Swaps into the first reference slot, then the boundary grows to include it.
				SwapEntry(o.Index, FirstReference++);
			}
		}
	}
}
