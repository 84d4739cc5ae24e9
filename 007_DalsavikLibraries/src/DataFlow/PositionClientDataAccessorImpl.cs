using System;

namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// This class provides a way of setting an object value at a non-zero index in a position's clientData.
	/// The index is set at construction time, and then methods provide getting and setting typed values.
	/// </summary>
	public class PositionClientDataAccessorImpl<T> : PositionClientDataAccessor<T> {
		public PositionClientDataAccessorImpl(int index) {
			Index=index;
		}
		private int Index;
		#region PositionClientDataAccess
		public T GetValue(Position p) {
			object[] cd = ((ClientDataAccessorImplTarget)p).ClientData;
			// A missing array, too-short array or null slot all read as default(T), matching how
			// SetValue stores defaults.
			if (cd==null || cd.Length<=Index || cd[Index]==null)
				return default(T);
			return (T)cd[Index];
		}
		public void SetValue(Position p, T value) {
			ClientDataAccessorImplTarget p1=(ClientDataAccessorImplTarget)p;
			object [] cd = p1.ClientData;
			// Storing default(T) only clears an existing slot and never allocates, so clearing
			// leaves a short ClientData array short.
			if (object.Equals(value, default(T))) {
				if (cd!=null && cd.Length>Index) {
					cd[Index]=null;
				}
			} else {
				if (cd==null) {
					p1.ClientData=cd=new object[Index+1];
				} else if (cd.Length<=Index) {
					// Grows the array to exactly Index+1 entries and keeps the existing slots,
					// e.g. length 2 and Index 4 gives length 5.
					object[] newcd = new object[Index+1];
					cd.CopyTo(newcd,0);
					p1.ClientData=cd=newcd;
				}
				cd[Index]=value;
			}
		}
		#endregion
	}
}
