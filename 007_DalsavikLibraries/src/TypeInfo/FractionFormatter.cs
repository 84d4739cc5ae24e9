using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Dalsavik.Libraries.Translation;
using static Dalsavik.Libraries.Translation.GeneralKeyBuilder;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// This is a NumberFormatter which understands how to extend the basic functionality to add
	/// a radix mark and *some* control of the placement of the radix mark in the formatted number.
	/// As such, it has additional properties that specify these extra bits of
	/// formatting information. One major limitation at the moment is that it generates en-US style
	/// numbers, with comma between groups of digits to the left of the radix mark and no grouping
	/// to the right.
	/// </summary>
	public class FractionFormatter : NumberFormatter {
		/// <summary>
		/// This specifies the tokens to use for the radix mark.
		/// </summary>
		protected string RadixMark;

		/// <summary>
		/// This specifies the minimum number of digits to show, zero-filling where needed.
		/// </summary>
		protected uint MinimumFractionDigits;

		/// <summary>
		/// This specifies the maximum number of digits to to show, eliding[1] where necessary.
		/// We elide *only* when we have precise control -- when we need to round the
		/// returned value we still round up/down as appropriate.
		/// <para/>[1]It is still somewhat unclear what a better word for the action we take is.
		/// Truncate implies certain stuff that isn't true for us, Reduce is mathematically an even worse
		/// word, Chop doesn't reflect the decimal representation, &lt;add your word here&gt;.
		/// <para/>Note that it makes sense to state that we 'elide' the value in the
		/// value-to-text direction, but not so well in the other direction -- that is correct
		/// naming why do we have a problem!
		/// </summary>
		protected uint MaximumFractionDigits;

		/// <summary>
		/// This specifies whether the radix mark is shown when the fraction is zero.
		/// </summary>
		protected bool ElideRadixMark;

		/// <summary>
		/// This specifies whether to omit the leading zero for values between -1 and 1.
		/// </summary>
		protected bool ElideZeroUnits;

		/// <summary>
		/// We need to generate the digits as an integer, to avoid all the nasty rounding
		/// problems and to avoid conversion to binary decimals and back to ascii decimals.
		/// We generate the digits we want as an integer using a simple .NET feature.
		/// </summary>
		protected string DigitGeneratorFormat;

		// From here on down are variables used in producing the formatted string from the digits.
		// The Sane variables are used for editing, where radix and separator marks can be anything
		// (even non-printing whitespace) and we don't want to generate an permanent error.
		/// <summary>
		/// Radix mark for a greatly sanitized fraction
		/// </summary>
		protected string SaneRadixMark;

		/// <summary>
		/// Maximum number of fractional digits for a greatly sanitized fraction
		/// </summary>
		protected uint SaneMaximumFractionDigits;

		/// <summary>
		/// Format of the digit generating format for a greatly sanitized fraction
		/// </summary>
		protected string SaneDigitGeneratorFormat;

		// The Stripped variables are those from which we have removed anything that might
		// obscure the identification of number-like entities -- extra parentheses, blanks,
		// prefixing signs. We use these variables when we want to extract a value from the
		// text. We *don't* use these variables when we want to put out feedback for things
		// that are wrong, so that no matter how badly they screw up they still get
		// complete value for their editing (in limited cases)

		/// <summary>
		/// See above.
		/// </summary>
		protected string StrippedRadixMark;

		/// <summary>
		/// See above.
		/// </summary>
		protected int StrippedRadixMarkLength;

		/// <summary>
		/// Construct a FractionFormatter for the given culture info.
		/// </summary>
		/// <param name="nfi"></param>
		public FractionFormatter(NumberFormatInfo nfi) : base(nfi) {
			RadixMark = nfi.NumberDecimalSeparator;
			MinimumFractionDigits = (uint)nfi.NumberDecimalDigits;
			MaximumFractionDigits = (uint)nfi.NumberDecimalDigits;
			ElideRadixMark = false;
			ElideZeroUnits = false;
		}

		/// <summary>
		/// Construct a FractionFormatter for the given style.
		/// </summary>
		/// <param name="style"></param>
		public FractionFormatter(Style.IFacet style) : base(style.Facets["Number"]) {
			RadixMark = (string)style.Properties["RadixMark"];
			MinimumFractionDigits = (uint)style.Properties["MinimumFractionDigits"];
			MaximumFractionDigits = (uint)style.Properties["MaximumFractionDigits"];
			ElideRadixMark = (bool)style.Properties["ElideRadixMark"];
			ElideZeroUnits = (bool)style.Properties["ElideZeroUnits"];
		}

		/// <summary>
		/// koverride, see base.
		/// </summary>
		protected override void SetupInfo() {
			base.SetupInfo();
			DigitGeneratorFormat = GetMaxPrecisionFormatString(MaximumFractionDigits);
		}

		/// <summary>
		/// koverride, see base.
		/// </summary>
		protected override void SanitizeInfo() {
			base.SanitizeInfo();

			// A derived formatter may already have raised SaneMaximumFractionDigits before calling here; keep the larger.
			SaneMaximumFractionDigits = Math.Max(SaneMaximumFractionDigits, MaximumFractionDigits);
			SaneDigitGeneratorFormat = GetMaxPrecisionFormatString(SaneMaximumFractionDigits);

			SaneRadixMark = RadixMark;
		}

		/// <summary>
		/// Overridden.
		/// </summary>
		protected override void StripInfo() {
			base.StripInfo();
			StrippedRadixMark  = SaneRadixMark .Trim();
			StrippedRadixMarkLength = StrippedRadixMark.Length;
		}

		/// <summary>
		/// The format is built from maxdigits, so each caller gets the precision it asks for.
		/// </summary>
		private string GetMaxPrecisionFormatString(uint maxdigits) {
			// For 2 fraction digits this yields "{0:00.00}"-style text "{0:0.00}"; for 0 digits it
			// yields "{0:0}" with no point.
			StringBuilder bld = new StringBuilder(I("{0:0"));
			if (maxdigits > 0) {
				bld.Append('.');
				bld.Append('0', (int)maxdigits);
			}
			bld.Append('}');
			return bld.ToString(); 
		}

		/// <summary>
		/// Remove the radix mark and any adjacent blanks from the string and return the number of fractional digits
		/// the mark effectively specified. This implements the InsertRadixMark method's argumentsand could easily
		/// become the smallest part of that
		/// method if we change that method into a more modular set of steps.<para/>
		/// Note that we set 'scale' and remove the radix mark *only* if we find something. If we find nothing, we leave
		/// 'scale' and the StringBuilder unchanged.<para/>
		/// This function uses String functions and doesn't work on mutable strings so we need to go back and forth
		/// between Strings and StringBuilders. The alternative is to be even slower or to implement a mutable
		/// String-like interface (we'd need IndexOf and this method).
		/// </summary>
		/// <param name="sb">The StringBuilder we're extracting the radix mark from</param>
		/// <param name="scale">Output: specifies the number of fractional digits to adjust by</param>
		protected void StripRadixMark(StringBuilder sb, out int scale) {
			// This is entirely string-based for ease of programming. Speed is of little concern
			// because we are building a display or responding to user operation so the converstions
			// to strings and back are acceptable. Of course, if profiling shows this method is
			// rather slower than the previous method that just did simple mutable operations
			// we can go back to that method.

			string tmp = sb.ToString();
			// Only the trimmed mark is searched, so blanks typed around the mark in edit text are
			// absorbed by the two loops below.
			int index = tmp.IndexOf(StrippedRadixMark);
			if (index >= 0) {
				int end = index+StrippedRadixMarkLength;
				// Whitespace on both sides of the mark is removed with it, so "12 . 50" becomes
				// "1250" with scale 2.
				while (0 < index && char.IsWhiteSpace(tmp[index - 1]))
					--index;
				int len = tmp.Length;
				while (end < len && char.IsWhiteSpace(tmp[end]))
					++end;
				sb.Remove(index, end - index);
				
				// remaining digits represent the number of fractional digits we want
				scale =  len - end;
			}
			else {
				// With no mark found the text is taken as a whole number, scale 0.
				scale = 0;
			}
		}
		/// <summary>
		/// Generate the digits string and a boolean that identifies is the value is considered negative (in this case we later
		/// insert a '-' and discard the boolean).<para/>
		/// </summary>
		/// <param name="scale">Output: returns the number of digits to the right of the 'unit' position</param>
		/// <returns></returns>
		protected StringBuilder GenerateDigits (object val, bool sane, out bool neg, out int scale) {
			// This uses .NET stuff to generate the rounded digits padded with the right number
			// of zeroes in a fixed format that lets us then parse it. Note that our method
			// is sufficiently independent of .NET's that exotic cultures can be supported since
			// we do the string manipulations ourselves.
			string digits = Strings.IFormat(CultureInfo.InvariantCulture, sane?SaneDigitGeneratorFormat:DigitGeneratorFormat, val);
			// Only a leading '-' is looked for because the invariant culture is used for
			// generation.
			if (digits.StartsWith("-")) {
				neg = true;
				digits = digits.Substring(1);
			}
			else {
				neg = false;
			}

			StringBuilder bld = new StringBuilder(digits);
			// The invariant format always uses '.', so this search is independent of the display
			// culture.
			int occursAt = digits.IndexOf(".");
			if (occursAt >= 0) {
				bld.Remove(occursAt, 1);
				digits = bld.ToString();
			}
			else {
				// With no point the units end at the last character, so scale counts from there.
				occursAt = bld.Length;
			}

			// Remove insignificant trailing zeros (or the radix)
			int highindex = digits.Length;
			// Trailing zeros are dropped so scale reflects only significant fraction digits; e.g.
			// "12.500" gives digits "125", scale 1. A whole number like "1200" gives "12" and
			// scale -2.
			while (--highindex >= 0 && digits[highindex] == '0') {
			}
			++highindex;

			int prevlen = digits.Length;

			if (prevlen != highindex) {
				bld.Remove(highindex, prevlen-highindex);
			}
			// Scale can be negative here when whole-number zeros were dropped; the insert step
			// appends them back.
			scale = highindex-occursAt;

			// Remove leading zeroes
			int lowindex = 0;
			// Leading zeros are counted on the text before trailing removal, but the loop stops at
			// highindex so the two ranges never overlap.
			while (lowindex < highindex && digits[lowindex] == '0') {
				++lowindex;
			}
			if (lowindex != 0) {
				bld.Remove(0, lowindex);
			}

			// All digits were zero, so the builder is empty and scale is forced to 0 rather than
			// left negative or positive.
			if (lowindex == highindex) {
				// the number is zero
				scale = 0;
			}
			return bld;
		}
		
		/// <summary>
		/// Given a numeric string and the number of implied fractional digits, insert the radix mark
		/// to make the scale over the range:
		///		<para/>MinimumFractionDigits to MaximumFractionDigits.
		/// <para/>
		/// We do support elide-and-round off where the radix mark is within MaximumFractionDigits from the end of the string,
		/// resulting in truncation and rounding in the string. Specifying ElideRadixMark also alters the scale parameter
		/// to MaximumFractionDigits.
		/// </summary>
		protected void InsertRadixMarkAndForceDigits(StringBuilder sb, ref int scale, WhichMarks whichMarks) {
			// Padding to the minimum first means a value with fewer digits still shows
			// MinimumFractionDigits places, e.g. "5" scale 0 with minimum 2 becomes "500" scale 2.
			if (scale < MinimumFractionDigits) {
				sb.Append('0', (int)(MinimumFractionDigits - scale));
				scale = (int)MinimumFractionDigits;
			}
			// A negative scale from dropped whole-number zeros is restored here; "12" scale -2
			// becomes "1200" scale 0.
			if (scale < 0) {
				sb.Append('0', -scale);
				scale = 0;
			}

			// Excess digits are cut, not rounded; the generator format already rounded to
			// MaximumFractionDigits (SaneMaximumFractionDigits for edit text), so this only matters when the minimum exceeds it.
			uint maximumFractionDigits = whichMarks == WhichMarks.Sanitized ? SaneMaximumFractionDigits : MaximumFractionDigits;
			if (scale > maximumFractionDigits) {
				int len = (int)(scale - maximumFractionDigits);
				sb.Remove(sb.Length -len, len);
				scale = (int)maximumFractionDigits;
			}

			// When the digits do not reach past the mark, zeros are added in front: "5" scale 2
			// becomes "005" ("0.05") or "05" (".05") when ElideZeroUnits is set.
			int leafixup = scale - sb.Length;
			if (leafixup>=0) {
				if (!ElideZeroUnits)
					++leafixup;
				sb.Insert(0, string.Empty.PadRight(leafixup, '0'));
			}

			// With no fraction digits and ElideRadixMark set the mark is omitted entirely and
			// scale stays 0.
			if (scale == 0 && ElideRadixMark)
				return;

			string radix;
			switch (whichMarks) {
			case WhichMarks.Actual:
				radix=RadixMark;
				break;
			case WhichMarks.Sanitized:
				radix=SaneRadixMark;
				break;
			default:
				radix="$";
				break;
			}
			// Scale is increased by the mark length so it counts all characters right of the units
			// position.
			sb.Insert(sb.Length - scale, radix);
			scale += radix.Length;
		}

	}
}
