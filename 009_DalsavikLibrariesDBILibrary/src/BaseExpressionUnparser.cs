using Dalsavik.Libraries;
using Dalsavik.Libraries.TypeInfo;
using Dalsavik.Libraries.Translation;

using System;
using System.Text;

namespace Dalsavik.Libraries.DBILibrary {
	/// <summary>
	/// Unparsing of some SQL expressions - used to produce expressions to pass to databases.
	/// </summary>
	[Invariant]
	public abstract class BaseExpressionUnparser {
		//Must be specialized for each database to support the typestring needed
		public abstract string BuildTypeString(Dalsavik.Libraries.TypeInfo.TypeInfo type);
		/// <summary>
		/// This is the abstract implementation of the utility methods for unparsing an expression. DBI_Database-derived classes should create instances of subclasses of this class,
		/// supply the special operations for it to unparse or inherit the implementation rather than unparse themselves. Each such object should start the unparsing with an empty
		/// string to unparse, but may choose to keep a state of an in-progress unparsing that is added to with other calls.
		/// </summary>
		protected BaseExpressionUnparser() {
		}
		/// <summary>
		/// This function constructs the textual representation of an SQL expression, appending it to the given output.
		/// </summary>
		public virtual void BuildInternal(SqlExpression expr, StringBuilder output, bool parensNeeded = true) {
			// parensNeeded controls only the outer parentheses of this node; operands are always
			// built with parentheses, so nested precedence never depends on operator priority.
			switch (expr.Op) {
			case SqlExpression.OpName.Constant:
				// Literal formatting is type- and database-specific, so the base class refuses
				// constants and subclasses must handle them.
				throw new GeneralException(KB.K("Cannot generate expression literal constant for type {0}"), expr.ResultType.ToTypeSpecification());
			case SqlExpression.OpName.IsNull:
				// Unlike IsNotNull, this case ignores parensNeeded and never wraps the whole
				// result.
				BuildInternal(expr.Left, output, true);
				output.Append(" IS NULL");
				break;
			case SqlExpression.OpName.IsNotNull:
				BuildUnarySuffix(" IS NOT NULL", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Not:
				BuildUnaryPrefix("NOT ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.And:
				BuildBinaryInfix(" AND ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Or:
				BuildBinaryInfix(" OR ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Equals:
				BuildBinaryInfix(" = ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.NotEquals:
				BuildBinaryInfix(" <> ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Less:
				BuildBinaryInfix(" < ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.LessEq:
				BuildBinaryInfix(" <= ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Greater:
				BuildBinaryInfix(" > ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.GreaterEq:
				BuildBinaryInfix(" >= ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Plus:
				BuildBinaryInfix(" + ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Minus:
				BuildBinaryInfix(" - ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Negate:
				// The leading space keeps the minus from joining a preceding operator into "--",
				// which SQL reads as a comment.
				BuildUnaryPrefix(" -", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Times:
				BuildBinaryInfix(" * ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Divide:
				BuildBinaryInfix(" / ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Modulus:
				BuildBinaryInfix(" % ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Like:
				BuildBinaryInfix(" LIKE ", expr, output, parensNeeded);
				break;
			case SqlExpression.OpName.Call:
				// Only callees with a name can be written as a function call; any other callee
				// falls through to the exception below.
				if (expr.CLRCallee is SqlExpression.INamedCallable namedC) {
					output.Append(namedC.Name);
					output.Append("(");
					for (int i = 0; i < expr.CLRArglist.Length; i++) {
						if (i > 0)
							output.Append(", ");
						// Call arguments are already delimited by the commas and call parentheses,
						// so they are built without parentheses of their own.
						BuildInternal(expr.CLRArglist[i], output, false);
					}
					output.Append(")");
					break;
				}
				throw new System.Exception(Strings.IFormat("Unknown operation for SqlExpression BuildInternal {0}", expr.Op));
			default:
				throw new System.Exception(Strings.IFormat("Unknown operation for SqlExpression BuildInternal {0}", expr.Op));
			}
		}

		/// <summary>
		/// Unparse this expression to a string for defining a view.
		/// </summary>
		public string UnParse(SqlExpression expr) {
			StringBuilder sb = new StringBuilder();
			// Starts a fresh buffer, so the result holds only this expression.
			BuildInternal(expr, sb);
			return sb.ToString();
		}

		/// <summary>
		/// Output the text of this expression to a string for defining a view.
		/// </summary>
		public void UnParse(SqlExpression expr, StringBuilder output) {
			BuildInternal(expr, output);
		}
		#region Utilities for building an expression

		protected void BuildUnaryPrefix(string opStr, SqlExpression expr, StringBuilder output, bool parensNeeded) {
			if (parensNeeded) {
				output.Append("(");
			}
			output.Append(opStr);
			BuildInternal(expr.Left, output, true);
			if (parensNeeded) {
				output.Append(")");
			}
		}
		protected void BuildUnarySuffix(string opStr, SqlExpression expr, StringBuilder output, bool parensNeeded) {
			if (parensNeeded) {
				output.Append("(");
			}
			BuildInternal(expr.Left, output, true);
			output.Append(opStr);
			if (parensNeeded) {
				output.Append(")");
			}
		}
		protected void BuildUnaryCall(string funcName, SqlExpression expr, StringBuilder output) {
			output.Append(funcName);
			output.Append("(");
			// The call's own parentheses delimit the argument, so it is built without extra ones.
			BuildInternal(expr.Left, output, parensNeeded: false);
			output.Append(")");
		}
		protected void BuildBinaryInfix(string opStr, SqlExpression expr, StringBuilder output, bool parensNeeded) {
			if (parensNeeded) {
				output.Append("(");
			}
			BuildInternal(expr.Left, output, true);
			output.Append(opStr);
			BuildInternal(expr.Right, output, true);
			if (parensNeeded) {
				output.Append(")");
			}
		}
		#endregion
	}
}
