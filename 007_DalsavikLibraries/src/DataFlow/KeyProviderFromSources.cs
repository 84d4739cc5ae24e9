namespace Dalsavik.Libraries.DataFlow {
	/// <summary>
	/// Provides the sort key of the current record as the values of a list of Sources, and orders such keys
	/// column by column using each Source's TypeInfo. Null sorts before any other value; a descending key
	/// reverses the order of its column.
	/// </summary>
	public class KeyProviderFromSources {
		readonly Source[] Sources;
		readonly bool[] Descending;
		public readonly TypeInfo.TypeInfo[] KeyTypes;
		public KeyProviderFromSources(params Source[] sources) {
			Sources = sources;
			Descending = new bool[sources.Length];
			KeyTypes = new TypeInfo.TypeInfo[sources.Length];
			for (int i = sources.Length; --i >= 0;)
				KeyTypes[i] = sources[i].TypeInfo;
		}
		public KeyProviderFromSources(SortKey<Source>[] keys)
			: this(System.Array.ConvertAll(keys, k => k.Value)) {
			for (int i = keys.Length; --i >= 0;)
				Descending[i] = keys[i].Descending;
		}
		/// <summary>
		/// The key of the record the Sources currently read.
		/// </summary>
		public object[] CurrentRecordKey {
			get {
				object[] key = new object[Sources.Length];
				for (int i = Sources.Length; --i >= 0;)
					key[i] = Sources[i].GetValue();
				return key;
			}
		}
		/// <summary>
		/// Compares two keys, returning a negative, zero or positive value as a sorts before, with or after b.
		/// Only the columns present in both keys are compared.
		/// </summary>
		public int KeyCompare(object[] a, object[] b) {
			for (int i = 0; i < a.Length && i < b.Length; ++i) {
				int c;
				if (a[i] == null)
					c = b[i] == null ? 0 : -1;
				else if (b[i] == null)
					c = 1;
				else if (KeyTypes[i].GenericGreaterThan(a[i], b[i]))
					c = 1;
				else if (KeyTypes[i].GenericGreaterThan(b[i], a[i]))
					c = -1;
				else
					continue;
				if (c != 0)
					return Descending[i] ? -c : c;
			}
			return 0;
		}
	}
}
