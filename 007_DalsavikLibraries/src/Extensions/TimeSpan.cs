namespace Dalsavik.Libraries.Extensions {
	/// <summary>
	/// TimeSpan values the libraries name, such as the one-day epsilon of date-only types.
	/// </summary>
	public static class TimeSpan {
		public static readonly System.TimeSpan OneDay = new System.TimeSpan(1, 0, 0, 0);
	}
}
