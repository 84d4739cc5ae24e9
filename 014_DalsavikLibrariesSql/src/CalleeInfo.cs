using System;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

namespace Dalsavik.Libraries.Sql {
	public abstract class CalleeInfo {
		public CalleeInfo() {
		}
		#region Parsing support
		public enum SpecialParsings {
			/// <summary>
			/// Indicates that the function notation is: name(arg, arg, ...)
			/// </summary>
			Normal,
			/// <summary>
			/// Indicates that the function notation is: name(arg, arg, ...) but the first argument may
			/// be a quantifier ("all", "some" or "distinct") whose presence must be determined dynamically during parsing.
			/// The presence or absense is recorded in the node as "AllNodeArg".
			/// </summary>
			OptionalQuantifier,
			/// <summary>
			/// Indicates that the function notation is: name(*)
			/// </summary>
			Star,
			/// <summary>
			/// Indicates that the function notation can be name(*) or name(all *) or name(some *) or name(distinct *)
			/// </summary>
			QualifiedStar,
			/// <summary>
			/// Indicates that the reserved word or the first component of a many-word permissable word sequence
			/// is parsed by custom code, with NextToken available to read in and resolve subsequent words.
			/// </summary>
			CustomParse,
			/// <summary>
			/// Indicates that the function is actually an operator.
			/// </summary>
			Operator
		}
		/// <summary>
		/// Indicates the kind of special parsing (if any) to use
		/// </summary>
		public virtual CalleeInfo.SpecialParsings SpecialParsing {
			// The default is plain call notation; operators and named builtins override this.
			get {
				return CalleeInfo.SpecialParsings.Normal;
			}
		}
		/// <summary>
		/// Define which argument number is the optional first quantifier for functions for which
		/// this optionality is permitted. Except for functions which can be Qualified*, this is always zero.
		/// </summary>
		public virtual Int32 QuantifierAppliesToArgNumber {
			// -1 means the function has no quantifier argument.
			get {
				return -1;
			}
		}
		/// <summary>
		/// Used to get the string representation of a delimiter after the i'th argument.
		/// Defaults to returning a comma and space.
		/// </summary>
		/// <param name="i"></param>
		/// <returns></returns>
		public virtual string Delimiter(Int32 i) {
			// Operators override this to use their own token as the delimiter.
			return GeneralKeyBuilder.I(", ");
		}
		#endregion
		/// <summary>
		/// This function can be used by any custom function to validate whatever checks
		/// make sense, e.g. argument types, null combinations, etc.
		/// </summary>
		/// <param name="node"></param>
		public abstract void Validate (OperationScalarNode node);
		/// <summary>
		/// This function must be provided by any custom function to specify how to determine the
		/// result type. It is typically only called once per specific instance of operation (node),
		/// so it need not be terribly efficient.
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public abstract TypeInfo.TypeInfo GetResultType (OperationScalarNode node);
		public abstract string Name {
			get;
		}
	}
}
