using System.Collections.Generic;

namespace Dalsavik.Libraries.Collections {
	/// <summary>
	/// Adding several values to a list in one call.
	/// </summary>
	public static class ListExtensions {
		public static void AddRange<T>(this List<T> list, params T[] values) {
			list.AddRange((IEnumerable<T>)values);
		}
	}
}
