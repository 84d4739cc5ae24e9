using System.Collections.Generic;

namespace Dalsavik.Libraries {
	/// <summary>
	/// Compares objects by reference, ignoring any Equals and GetHashCode overrides.
	/// </summary>
	public sealed class ObjectByReferenceEqualityComparer<T> : IEqualityComparer<T> {
		public static readonly ObjectByReferenceEqualityComparer<T> Instance = new ObjectByReferenceEqualityComparer<T>();
		private ObjectByReferenceEqualityComparer() {
		}
		public bool Equals(T x, T y) {
			return ReferenceEquals(x, y);
		}
		public int GetHashCode(T obj) {
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
		}
	}
}
