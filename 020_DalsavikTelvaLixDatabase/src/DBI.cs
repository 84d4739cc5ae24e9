namespace Dalsavik.TelvaLix.Database {
	/// <summary>
	/// Justifications shared by the code-analysis suppressions on the generated dsMB classes.
	/// </summary>
	internal static class DBI {
		internal const string BER112 = "The typed DataSet generator nests the table and row classes in the DataSet class";
		internal const string BER114 = "Generated typed DataSet code";
	}
}
