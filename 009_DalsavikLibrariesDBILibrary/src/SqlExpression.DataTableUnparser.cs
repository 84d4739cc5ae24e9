using System;
using System.Globalization;
using System.Text;
using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.DBILibrary {
	[Invariant]
	public class ColumnExpressionUnparser : BaseExpressionUnparser {
		public ColumnExpressionUnparser() {
		}

		public override string BuildTypeString(Dalsavik.Libraries.TypeInfo.TypeInfo type) {
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// This function obtains the description of the constant expression needed to account for DataTable expressions.
		/// </summary>
		public override void BuildInternal(SqlExpression expr, StringBuilder output, bool parensNeeded = true) {
			switch (expr.Op) {
			// Only the column name is written, in brackets as DataTable expressions expect; the
			// rest of the path is ignored.
			case SqlExpression.OpName.Path:
				output.Append("[");
				output.Append(expr.ColumnName);
				output.Append("]");
				break;
			case SqlExpression.OpName.Constant:
				if (expr.ConstantVal == null) {
					// A null constant is written as the DataTable literal null, whatever its
					// result type.
					output.Append("null");
					return;
				}
				if (expr.ResultType is DateTimeTypeInfo) {
					output.Append("#");
					// The date and the time of day to the tick, e.g. 03/15/2024 10:00:00.0000000, which
					// DataTable expressions parse invariantly.
					output.Append(((DateTime)expr.ConstantVal).ToString("MM/dd/yyyy HH:mm:ss.fffffff", CultureInfo.InvariantCulture));
					output.Append("#");
				} else if (expr.ResultType is IdTypeInfo) {
					output.Append("'");
					output.Append(((Guid)expr.ConstantVal).ToString());
					output.Append("'");
				} else if (expr.ResultType is StringTypeInfo) {
					output.Append("'");
					// Embedded quotes are doubled so the literal stays one string, e.g.
					// O'Neil becomes 'O''Neil'.
					output.Append(((string)expr.ConstantVal).Replace("'", "''"));
					output.Append("'");
				} else if (expr.ResultType is BoolTypeInfo) {
					// Booleans are written as 1 and 0.
					output.Append(((bool)expr.ConstantVal) ? "1" : "0");
				} else if (expr.ResultType is IntegralTypeInfo) {
					output.Append(expr.ConstantVal.ToString());
				} else {
					// Any other constant type reaches the base class, which throws.
					base.BuildInternal(expr, output);
				}
				break;
			case SqlExpression.OpName.IsTrue:
				// The operand is written as is, with no comparison to true added.
				BuildInternal(expr.Left, output, true);
				break;
			case SqlExpression.OpName.IsFalse:
				BuildUnaryPrefix("NOT ", expr, output, parensNeeded);
				break;
			default:
				base.BuildInternal(expr, output, parensNeeded);
				break;
			}
		}
	}
}
