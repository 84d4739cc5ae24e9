namespace Dalsavik.Libraries.DBILibrary.MSSql {
	using Dalsavik.Libraries.DBAccess;
	using Dalsavik.Libraries.DBILibrary;
	using Dalsavik.Libraries.Translation;

	/// <summary>
	/// Text for a CommandSpecification of a literal (non-parameterized) command.
	/// </summary>
	public class MSSqlLiteralCommandSpecification : CommandSpecification {
		/// <summary>
		/// Construct a literal command specification from a literal SQL string.
		/// </summary>
		/// <param name="sqlCommandText">The quoted text of a SQL command to be run as-is</param>
		public MSSqlLiteralCommandSpecification([Invariant] string sqlCommandText) {
			// The text is kept exactly as given and nothing is parameterized, so any values in it
			// must already be quoted and escaped by the caller.
			SqlCommandText = sqlCommandText;
		}
		internal readonly string SqlCommandText;
	}
}
