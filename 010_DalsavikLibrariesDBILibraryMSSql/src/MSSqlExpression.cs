namespace Dalsavik.Libraries.DBILibrary.MSSql {
	using Dalsavik.Libraries.Translation;

	/// <summary>
	/// Additional forms of expression that are available only for MSSql sources.
	/// </summary>
	public class MSSqlExpression : SqlExpression {
		/// <summary>
		/// Construct an MSSQL database source expression; only used internally by the public static functions.
		/// </summary>
		/// <param name="o">None</param>
		/// <param name="l">None</param>
		/// <param name="r">None</param>
		/// <param name="resultType">None</param>
		protected MSSqlExpression(OpName o, object l, object r, TypeInfo.TypeInfo resultType) : base(o, l, r, resultType) {
		}

		/// <summary>
		/// The value of a parameter of the command being built.
		/// </summary>
		public static SqlExpression Parameter(ParameterSpecification p) {
			return new MSSqlExpression(OpName.Parameter, p, null, p.TypeInfo);
		}
		/// <summary>
		/// Create a literal in an SQL source expression.
		/// </summary>
		/// <param name="e">The literal expression text.</param>
		/// <param name="resultType">The type of the expression given.</param>
		/// <returns>The constructed SQL expression.</returns>
		public static SqlExpression MSSqlLiteralExpression([Invariant] string e, TypeInfo.TypeInfo resultType) {
			// The right operand is always null, because a literal has only its text. The text is
			// used as given, so the caller is responsible for its SQL validity and quoting.
			return new MSSqlExpression(OpName.Literal, e, null, resultType);
		}
	}
}
