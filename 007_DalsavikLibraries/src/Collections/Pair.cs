namespace Dalsavik.Libraries.Collections {
	/// <summary>
	/// Two values kept together.
	/// </summary>
	public class Pair<T1, T2> {
		public T1 First;
		public T2 Second;
		public Pair(T1 first, T2 second) {
			First = first;
			Second = second;
		}
	}
}
