using System;
using System.Text;

using Dalsavik.Libraries.Translation;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// A NumberFormatter provides facilities to format/parse number values (either integral or floating point),
	/// with appropriate regard for the cultural defaults specified in the NumberFormatInfo or style facet passed
	/// to the constructor. It supports some special task-specific features:
	/// <list type="table">
	///		<item>
	///			When formatting for editing, a NegativePattern of None is treated as
	///			<see cref="Style.PresentationDecoration.Before"/>.
	///		</item>
	///		<item>When parsing, the sign symbol may appear before surrounding whitespace.</item>
	///		<item>When parsing, text enclosed in parentheses is always treated as negative.</item>
	///		<item>
	///			When formatting for editing or parsing, a NegativeSign containing a parenthesis (i.e. <c>"("  or  ")"</c>)
	///			or clashing with the PositiveSign is replaced by a hyphen-minus.
	///		</item>
	/// </list>
	/// </summary>
	/// <seealso cref="System.Globalization.NumberFormatInfo"/>
	/// <threadsafety static="true" instance="false"/>
	public class NumberFormatter {
		static readonly char[] Parens = new char[] { '(', ')' };

		public NumberFormatter (System.Globalization.NumberFormatInfo nfi) {
			NegativeSign = nfi.NegativeSign;
			PositiveSign = nfi.PositiveSign;
			// The culture's negative pattern number is taken directly as a PresentationDecoration,
			// so the two numberings must match.
			NegativePattern = (Style.PresentationDecoration)nfi.NumberNegativePattern;
			// Cultures provide no positive pattern, so positive numbers get no sign by default.
			PositivePattern = Style.PresentationDecoration.None;
			GroupMark = nfi.NumberGroupSeparator;
			SetGroupSizesFromIntArray (nfi.NumberGroupSizes);
		}

		/// <summary>
		/// Copy the culture's group sizes into GroupSizes
		/// </summary>
		protected void SetGroupSizesFromIntArray (int[] groupSizes) {
			int i = groupSizes.Length;
			GroupSizes = new uint[i];
			// Each int size is copied to uint; a negative culture size would wrap to a huge group
			// size.
			while (--i >= 0) {
				GroupSizes[i] = (uint)groupSizes[i];
			}
		}

		public NumberFormatter (Style.IFacet style) {
			NegativeSign = (string)style.Properties["NegativeSign"];
			PositiveSign = (string)style.Properties["PositiveSign"];
			NegativePattern = (Style.PresentationDecoration)style.Properties["NegativePattern"];
			PositivePattern = (Style.PresentationDecoration)style.Properties["PositivePattern"];
			GroupMark = (string)style.Properties["GroupMark"];
			GroupSizes = (uint[])style.Properties["GroupSizes"];
		}
		/// <summary>
		/// The base formatter never raises this event.
		/// </summary>
		public virtual event DataFlow.Notification FormattingChanged {
			add { }
			remove { }
		}
		protected void DoSetupInfo () {
			if (!Setup) {
				SetupInfo ();
				Setup = true;
			}
		}
		protected virtual void SetupInfo () {
		}
		protected void DoSanitizeInfo () {
			if (!Sanitized) {
				SanitizeInfo ();
				Sanitized = true;
			}
		}
		protected virtual void SanitizeInfo () {
			DoSetupInfo ();
			// Edit text must show a sign for negatives, so None becomes Before.
			SaneNegativePattern = NegativePattern == Style.PresentationDecoration.None ? Style.PresentationDecoration.Before : NegativePattern;
			SanePositivePattern = PositivePattern == 0 ? Style.PresentationDecoration.None : PositivePattern;
			// A negative sign with parentheses, or one that starts or ends with the positive sign,
			// could not be told apart when parsing, so a hyphen-minus is used instead.
			if (NegativeSign.IndexOfAny (Parens) >= 0 || NegativeSign.Trim ().StartsWith (PositiveSign.Trim ()) || NegativeSign.Trim ().EndsWith (PositiveSign.Trim ())) {
				// A NegativeSign using parentheses or clashing with the PositiveSign is replaced by a plain hyphen-minus
				SaneNegativeSign = "-";
			} else {
				SaneNegativeSign = NegativeSign;
			}
			// The positive sign is checked against the sanitized negative sign, so this step must
			// follow the one above.
			if (PositiveSign.IndexOfAny (Parens) >= 0 || PositiveSign.Trim ().StartsWith (SaneNegativeSign.Trim ()) || PositiveSign.Trim ().EndsWith (SaneNegativeSign.Trim ())) {
				// A PositiveSign using parentheses or clashing with the NegativeSign is replaced by a plain plus
				SanePositiveSign = "+";
			} else {
				SanePositiveSign = PositiveSign;
			}
			SaneGroupMark = GroupMark;
		}
		protected void DoStripInfo () {
			if (!Stripped) {
				StripInfo ();
				Stripped = true;
			}
		}
		/// <summary>
		/// Complex handling of conflicts between SanitizedNegativeSign/PositiveSign and the GroupSeparator, with whitespace allowed at either end of each of the Signs and the GroupSeparator
		/// </summary>
		protected virtual void StripInfo () {
			DoSanitizeInfo ();
			StrippedNegativeSign = SaneNegativeSign.Trim ();
			StrippedPositiveSign = SanePositiveSign.Trim ();
			StrippedGroupMark = SaneGroupMark.Trim ();
			// Hyphen-minus and the Unicode minus sign are also accepted as negative whenever the
			// culture's own sign differs from them.
			AlsoLookForHyphenMinus = (StrippedNegativeSign != HyphenMinus);
			AlsoLookForMinusSign = (StrippedNegativeSign != MinusSign);
			// A group mark of only spaces trims to nothing, so parsing must remove whitespace
			// between digits instead.
			GroupMarkIsWhiteSpaceOnly = (StrippedGroupMark.Length == 0) && (SaneGroupMark.Length > 0);
			StrippedNegativeSignLength = StrippedNegativeSign.Length;
			StrippedPositiveSignLength = StrippedPositiveSign.Length;
			StrippedGroupMarkLength = StrippedGroupMark.Length;
		}
		protected void StripSign (String str, ref int start, ref int end, ref bool neg, ref int signcount) {
			// Parens always work, for this source
			if (end - start >= 2 && str[start] == '(' && str[end - 1] == ')') {
				++start;
				--end;
				neg = true;
				++signcount;
				while (start < end && char.IsWhiteSpace (str[start])) {	// Strip leading whitespace
					++start;
				}
				while (start < end && char.IsWhiteSpace (str[end - 1])) {	// Strip trailing whitespace
					--end;
				}
			}
			int prevsigncount = signcount;
			// Handle PositiveSign whitespace
			if (StrippedPositiveSignLength > 0 && end - start >= StrippedPositiveSignLength && String.Compare (str, start, StrippedPositiveSign, 0/*offset*/, StrippedPositiveSignLength) == 0) {
				++signcount;
				start += StrippedPositiveSignLength;
			}
			if (StrippedNegativeSignLength > 0 && end - start >= StrippedNegativeSignLength && String.Compare (str, start, StrippedNegativeSign, 0/*offset*/, StrippedNegativeSignLength) == 0) {
				++signcount;
				start += StrippedNegativeSignLength;
				neg = true;
			}
			if (AlsoLookForHyphenMinus && end - start >= HyphenMinusLength && String.Compare (str, start, HyphenMinus, 0/*offset*/, HyphenMinusLength) == 0) {
				++signcount;
				start += HyphenMinusLength;
				neg = true;
			}
			if (AlsoLookForMinusSign && end - start >= MinusSignLength && String.Compare (str, start, MinusSign, 0/*offset*/, MinusSignLength) == 0) {
				++signcount;
				start += MinusSignLength;
				neg = true;
			}
			// Whitespace between a leading sign and the digits is allowed, e.g. "- 12".
			if (signcount > prevsigncount) {
				while (start < end && char.IsWhiteSpace (str[start])) {	// Strip leading whitespace
					++start;
				}
			}
			// The count is reset so trailing whitespace is stripped only if a trailing sign was
			// found.
			prevsigncount = signcount;
			if (StrippedPositiveSignLength > 0 && end - start >= StrippedPositiveSignLength && String.Compare (str, end - StrippedPositiveSignLength, StrippedPositiveSign, 0/*offset*/, StrippedPositiveSignLength) == 0) {
				++signcount;
				end -= StrippedPositiveSignLength;
			}
			if (StrippedNegativeSignLength > 0 && end - start >= StrippedNegativeSignLength && String.Compare (str, end - StrippedNegativeSignLength, StrippedNegativeSign, 0/*offset*/, StrippedNegativeSignLength) == 0) {
				++signcount;
				end -= StrippedNegativeSignLength;
				neg = true;
			}
			if (AlsoLookForHyphenMinus && end - start >= HyphenMinusLength && String.Compare (str, end - HyphenMinusLength, HyphenMinus, 0/*offset*/, HyphenMinusLength) == 0) {
				++signcount;
				end -= HyphenMinusLength;
				neg = true;
			}
			if (AlsoLookForMinusSign && end - start >= MinusSignLength && String.Compare (str, end - MinusSignLength, MinusSign, 0/*offset*/, MinusSignLength) == 0) {
				++signcount;
				end -= MinusSignLength;
				neg = true;
			}
			if (signcount > prevsigncount) {
				while (start < end && char.IsWhiteSpace (str[end - 1])) {	// Strip trailing whitespace
					--end;
				}
			}
			// Parentheses plus a sign, or two signs, e.g. "(-5)" or "-5-", are rejected.
			if (signcount > 1) {
				throw new System.FormatException (KB.K ("Text contains more than one sign").Translate ());
			}
		}
		/// <summary>
		/// Resize start and end to bracket between whitespace
		/// </summary>
		/// <param name="str"></param>
		/// <param name="start"></param>
		/// <param name="end"></param>
		protected static void StripSpaces (String str, ref int start, ref int end) {
			while (start < end && char.IsWhiteSpace (str[start])) {	// Strip leading whitespace
				++start;
			}
			while (start < end && char.IsWhiteSpace (str[end - 1])) {	// Strip trailing whitespace
				--end;
			}
		}
		/// <summary>
		/// Loop through sb and remove any groupmarks, stripping spaces adjacent to them
		/// </summary>
		/// <param name="sb"></param>
		protected void StripGroupMarks (StringBuilder sb) {
			string str = sb.ToString ();
			int prevlen = str.Length;
			if (StrippedGroupMarkLength > 0) {
				// Work backwards so that positions found in str stay valid in sb
				int p = prevlen - 1;
				if (p > 1) {
					// A match at position 0 is not removed, so a group mark is never taken from
					// the very start.
					while ((p = str.LastIndexOf (StrippedGroupMark, p - 1, p - 1)) >= 1) {
						int se = p + StrippedGroupMarkLength;
						while (p > 0 && char.IsWhiteSpace (str[p - 1])) {	// Strip leading whitespace
							--p;
						}
						while (se < prevlen && char.IsWhiteSpace (str[se])) {	// Strip trailing whitespace
							++se;
						}
						sb.Remove (p, se - p);
					}
				}
			} else if (GroupMarkIsWhiteSpaceOnly) {
				int p = prevlen - 1;
				// The first and last characters are never removed; everything between that is
				// whitespace goes.
				while (--p >= 1) {
					if (char.IsWhiteSpace (str[p])) {
						sb.Remove (p, 1);
					}
				}
			}
		}
		/// <summary>
		/// Extract the region of str from start to end into a StringBuilder
		/// </summary>
		/// <param name="str"></param>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <returns></returns>
		protected static StringBuilder LoadStringBuilder (String str, int start, int end) {
			StringBuilder sb = new StringBuilder (str);
			if (end < str.Length) {
				sb.Remove (end, str.Length - end);
			}
			if (start > 0) {
				sb.Remove (0, start);
			}
			return sb;
		}

		/// <summary>
		/// Produce a string of digits of the value, or the sign separately
		/// </summary>
		/// <param name="val"></param>
		/// <param name="neg"></param>
		/// <returns></returns>
		protected static StringBuilder GenerateDigits (object val, out bool neg) {
			// The invariant "0" format gives plain digits with a leading hyphen only when
			// negative, so the sign is removed and placed by InsertSign.
			string s = Strings.IFormat ("{0:0}", val);
			StringBuilder sb = new StringBuilder (s);
			if (s.StartsWith ("-", StringComparison.Ordinal)) {
				neg = true;
				sb.Remove (0, 1);
			} else {
				neg = false;
			}
			return sb;
		}
		/// <summary>
		/// Insert in sb group-separation-characters before inspos which divide sb into groups of appropriate sizes,
		/// stopping when we are out of digits.
		/// </summary>
		protected void InsertGroupMarks (StringBuilder sb, bool sane, int inspos) {
			int last = GroupSizes.Length - 1;
			bool DynamicSubsetGiven;
			if (last < 0) {
				DynamicSubsetGiven = false;
			} else {
				DynamicSubsetGiven = true;
				// A trailing zero group size means the last non-zero size is used once and
				// grouping stops; otherwise the last size repeats, e.g. sizes {3} give 1,234,567.
				for (; last >= 0 && GroupSizes[last] == 0; --last) {
					DynamicSubsetGiven = false;
				}
			}
			for (int i = 0; DynamicSubsetGiven || i <= last; ) {
				inspos -= (int)GroupSizes[i];
				// Stops before a mark would be placed at or before the first digit.
				if (inspos < 1) {
					break;
				}
				sb.Insert (inspos, sane ? SaneGroupMark : GroupMark);
				if (i < last || !DynamicSubsetGiven) {
					++i;
				}
			}
		}
		protected enum WhichMarks {
			Actual,
			Sanitized,
			Picture
		}
		/// <summary>
		/// Insert in sb the relevant sign characters
		/// </summary>
		protected void InsertSign (StringBuilder sb, bool neg, WhichMarks whichMarks) {
			Style.PresentationDecoration decor;
			String sign;
			switch (whichMarks) {
			case WhichMarks.Actual:
				if (neg) {
					decor = NegativePattern;
					sign = NegativeSign;
				} else {
					decor = PositivePattern;
					sign = PositiveSign;
				}
				break;
			case WhichMarks.Sanitized:
				if (neg) {
					decor = SaneNegativePattern;
					sign = SaneNegativeSign;
				} else {
					decor = SanePositivePattern;
					sign = SanePositiveSign;
				}
				break;
			case WhichMarks.Picture:
			default:
				if (neg) {
					decor = NegativePattern;
					sign = NegativeSign;
				} else {
					decor = PositivePattern;
					sign = PositiveSign;
				}
				if (sign.Length > 0) {
					// In picture mode each sign character is preceded by a backslash so it is
					// taken literally.
					sign = "\\" + String.Join ("\\", new string (sign.ToCharArray ()).ToCharArray ());
				}
				break;
			}

			// Do the insert, or just stop here
			switch (decor) {
			case Style.PresentationDecoration.Parentheses:
				sb.Insert (0, "(");
				sb.Append (")");
				break;
			case Style.PresentationDecoration.Before:
				sb.Insert (0, sign);
				break;
			case Style.PresentationDecoration.BeforeBlank:
				sb.Insert (0, " ");
				sb.Insert (0, sign);
				break;
			case Style.PresentationDecoration.After:
				sb.Append (sign);
				break;
			case Style.PresentationDecoration.BlankAfter:
				sb.Append (" ");
				sb.Append (sign);
				break;
			case Style.PresentationDecoration.None:
				break;
			}
		}
		/// <summary>
		/// The string used to display the NegativeSign
		/// </summary>
		protected string NegativeSign;
		/// <summary>
		/// The string used to display the PositiveSign
		/// </summary>
		protected string PositiveSign;
		/// <summary>
		/// How the sign is incorporated into the overall display
		/// </summary>
		protected Style.PresentationDecoration NegativePattern;
		/// <summary>
		/// How the sign is incorporated into the overall display
		/// </summary>
		protected Style.PresentationDecoration PositivePattern;
		/// <summary>
		/// The string used to display the end-of-group marker
		/// </summary>
		protected string GroupMark;
		/// <summary>
		/// The number of digits in each group, counting from the right
		/// </summary>
		protected uint[] GroupSizes;
		/// <summary>
		/// NegativeSign, PositiveSign and GroupMark after processing (decomplexifying) according to the rules in SanitizeInfo.
		/// </summary>
		protected string SaneNegativeSign;
		protected string SanePositiveSign;
		protected Style.PresentationDecoration SaneNegativePattern;
		protected Style.PresentationDecoration SanePositivePattern;
		protected string SaneGroupMark;
		/// <summary>
		/// NegativeSign and PositiveSign after removing leading and trailing whitespace, plus flags or other values
		/// or other such things that we want to work on immediately during parsing. GroupMarkIsWhiteSpaceOnly is set to true
		/// after analysis indicates that we should be stripping any spaces (but not any other characters) surrounding a group mark.
		/// </summary>
		protected string StrippedNegativeSign;
		protected int StrippedNegativeSignLength;
		protected string StrippedPositiveSign;
		protected int StrippedPositiveSignLength;
		protected string StrippedGroupMark;
		protected int StrippedGroupMarkLength;
		protected bool GroupMarkIsWhiteSpaceOnly;
		protected bool AlsoLookForHyphenMinus;
		protected bool AlsoLookForMinusSign;
		protected const string HyphenMinus = "-";
		protected const int HyphenMinusLength = 1;
		protected const string MinusSign = "\u2212";
		protected const int MinusSignLength = 1;
		private bool Setup;
		private bool Sanitized;
		private bool Stripped;
	}
}
