using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.XAF.Database.Service {
	/// <summary>
	/// Base class for subclasses like MsgCoder that can decode a formatted string with %<flags><width>[.<precision>]<type>
	/// sequences. This was developed this for MSG strings in MSContent.resx where we need to find out what arguments were used.
	/// Note that the parameters returned are always the formatted result of the object at that spot.
	/// </summary>
	[Invariant]
	public abstract class MsgDecomposer {
		// This precludes NLS on format strings which seems appropriate/necessary.
		//
		// Other limits: only decodes the "precision" field where a single integer is either present or absent.

		// We build the pattern as we read and store it in patternString.
		StringBuilder patternString;
		// The placed where parameter patterns are inserted into patternString
		int pNum;

		protected virtual int GetParameterIndex(int matchedIndex) {
			return matchedIndex;
		}
		protected void StartPattern() {
			patternString = new StringBuilder();
			pNum = 0;
			patternString.Append("^");
		}
		protected void AddPattern(String patternStr) {
			patternString.Append(EscapePattern(patternStr));
		}
		protected void AddPattern(MsgParameter p) {
			// Groups are numbered p1, p2, ... in the order parameters are added, which is the
			// order GetParameters reads them.
			patternString.Append(Strings.IFormat("(?<p{0}>{1})", ++pNum, p.PatternForType));
		}
		protected void EndPattern() {
			patternString.Append("$");
			// ExplicitCapture keeps only the named p groups, so group i+1 is always the i-th
			// parameter.
			parameterMatch = new System.Text.RegularExpressions.Regex(patternString.ToString(), System.Text.RegularExpressions.RegexOptions.ExplicitCapture);
			patternString = null;
		}

		/// <summary>
		/// Same character set as the escaper's class; "]", "}" and "-" are not escaped, since
		/// outside a class they are taken literally.
		/// </summary>
		private const string toEscape = ".$^{[(|)*+?\\";
		String EscapePattern(String s) {
			System.Text.RegularExpressions.Regex escaper = new System.Text.RegularExpressions.Regex("(?<e>[.$^{\\[\\(|\\)*+?\\\\])", System.Text.RegularExpressions.RegexOptions.ExplicitCapture);
			// Each special character gets a backslash, so "a.b" becomes the pattern "a\.b".
			return escaper.Replace(s, @"\${e}");
		}

		[Invariant]
		public struct MsgParameter {
			#region Converting to Iterator
			public enum Types {
				String,
				Integer,
				Unsigned,
				Octal,
				Hexadecimal,
			};
			public Types type;
			public char flag;
			public int width;
			public int precision;
			public char inttype; // Not needed for decoding since we don't "unconvert" from the values?

			public string PatternForType {
				get {
					switch (type) {
						case Types.Octal:
							return "[01234567]+";
						case Types.Unsigned:
							return "\\d+";
						case Types.Integer:
							return "[-]?\\d+";
						case Types.Hexadecimal:
							return "[A-Fa-f\\d]+";
						case Types.String:
						default:
							// Strings match greedily, so two adjacent string parameters give all
							// the text they can to the first.
							return ".*";
					}
				}
			}

			public override string ToString() {
				// Rebuilds the printf form, for example width 5, precision 2 and type Integer give
				// "%5.2Integer" since the enum name is printed.
				return String.Format("%{0}{1}{2}{3}{4}",
					(flag==0)?"":flag.ToString() ,
					(width < 0)?"*":(width == 0)?"":width.ToString(),
					(precision < 0)?".*":(precision == 0)?"":"."+precision.ToString(),
					(inttype == 0)?"":inttype.ToString(),
					type);
			}
			#endregion
		}

		System.Text.RegularExpressions.Regex parameterMatch;

		/// <summary>
		/// Return the set of formatting parameters this class understands (the Msg*() classes),
		/// for the number of parameters this decomposer was made for (plus its first literal
		/// part of the input could not match anything?), possibly including a null for
		/// parameters not understood (as if there were a String parameter).
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public string[] GetParameters(String input)
		{
			System.Text.RegularExpressions.Match m = parameterMatch.Match(input);
			if (!m.Success)
				return new String[0];
			string[] ret = new String[ParameterCount];
			// Stops at the shorter of ParameterCount and the captured groups; unfilled slots stay
			// null.
			for (int i = 0; i < ParameterCount && i+1 < m.Groups.Count; ++i)
				ret[GetParameterIndex(i)] = m.Groups[i + 1].Value;
			return ret;
		}

		protected abstract int ParameterCount {get;}
	}
}
