namespace Dalsavik.Libraries.Extensions {
	/// <summary>
	/// Commonly used time spans.
	/// </summary>
	public static class TimeSpan {
		public static readonly System.TimeSpan OneDay = new System.TimeSpan(1, 0, 0, 0);
	}
}
