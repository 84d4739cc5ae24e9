using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Globalization;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// The PercentFormatter class contains the code required to format and sanitize percent values.
	/// For more info on the number formatting features provided by the base classes see the NumberFormatter comments.
	/// </summary>
	/// <since>3.1.0.0</since>
	internal class PercentFormatter : FractionFormatter {
		protected UnitSymbolLocation PositivePercentPattern;
		protected UnitSymbolLocation NegativePercentPattern;
		protected string PercentSymbol;

		protected string SanePercentSymbol;
		protected string StrippedPercentSymbol;
		protected int StrippedPercentSymbolLength;

		/// <summary>
		/// The constructor (at the moment) just copies the elements of the nfi structure (plus a member from the base class)
		/// However, we have hidden all the NumberFormatInfo values and reserve the right to compute the values differently
		/// for internationalization of the system.
		/// </summary>
		/// <param name="nfi"></param>
		/// <since>3.0.1.0</since>
		public PercentFormatter(NumberFormatInfo nfi)
			: base(nfi) {
			// Minimum and maximum are the same, so every value shows exactly PercentDecimalDigits
			// digits.
			MinimumFractionDigits = (uint)nfi.PercentDecimalDigits;
			MaximumFractionDigits = (uint)nfi.PercentDecimalDigits; // for now we can't exceed precision
			RadixMark = nfi.PercentDecimalSeparator;
			GroupMark = nfi.PercentGroupSeparator;
			SetGroupSizesFromIntArray(nfi.PercentGroupSizes);
			PositivePattern = PresentationDecoration.None;
			// The .NET PercentPositivePattern values are 0 for "n %", 1 for "n%" and 2 for "%n".
			// Pattern 3 is "% n".
			switch (nfi.PercentPositivePattern) {
			case 0:
				PositivePercentPattern = UnitSymbolLocation.BlankAfter;
				break;
			case 1:
				PositivePercentPattern = UnitSymbolLocation.After;
				break;
			case 2:
				PositivePercentPattern = UnitSymbolLocation.Before;
				break;
			case 3:
				PositivePercentPattern = UnitSymbolLocation.BeforeBlank;
				break;
			default:
				PositivePercentPattern = UnitSymbolLocation.None;
				break;
			}
			NegativePattern = PresentationDecoration.Before;
			// Negative pattern 2, "-%n", puts the symbol inside the sign. Patterns 3 to 11 fall to
			// None, so no symbol is shown.
			switch (nfi.PercentNegativePattern) {
			case 0:
				NegativePercentPattern = UnitSymbolLocation.BlankAfter;
				break;
			case 1:
				NegativePercentPattern = UnitSymbolLocation.After;
				break;
			case 2:
				NegativePercentPattern = UnitSymbolLocation.WithinSign | UnitSymbolLocation.Before;
				break;
			default:
				NegativePercentPattern = UnitSymbolLocation.None;
				break;
			}
			PercentSymbol = nfi.PercentSymbol;
		}

		/// <summary>
		/// The constructor for PercentTypeInfos with style knowlege
		/// </summary>
		/// <param name="style"></param>
		/// <since>3.0.1.0</since>
		public PercentFormatter(IFacet style)
			: base(style.Facets["Fraction"]) {
			PositivePercentPattern = (UnitSymbolLocation)style.Properties["PositivePercentPattern"];
			NegativePercentPattern = (UnitSymbolLocation)style.Properties["NegativePercentPattern"];
			PercentSymbol = (string)style.Properties["PercentSymbol"];
		}

		/// <summary>
		/// This function retrieves and sanitizes formatting information required to format a PercentTypeInfo.
		/// </summary>
		/// <since>3.0.1.0</since>
		override protected void SanitizeInfo() {
			base.SanitizeInfo();
			SanePercentSymbol = PercentSymbol;
		}
		/// <summary>
		/// This uses SanePercentSymbol, so SanitizeInfo must have run before StripInfo.
		/// </summary>
		override protected void StripInfo() {
			base.StripInfo();
			// The MS Explorer web control does not trim this,
			// so we need to trim this here or the text won't parse on that
			// platform.
			StrippedPercentSymbol = SanePercentSymbol.Trim();
			StrippedPercentSymbolLength = StrippedPercentSymbol.Length;
		}

		protected void StripPercentSymbol(string str, ref int start, ref int end, ref int percentSymbolCount) {
			// The leading symbol is checked first and the trailing one second; both are counted so
			// that a doubled symbol is rejected.
			if (StrippedPercentSymbolLength > 0 && (end - start) >= StrippedPercentSymbolLength && String.Compare(str, start, StrippedPercentSymbol, 0, StrippedPercentSymbolLength) == 0) {
				++percentSymbolCount;
				start += StrippedPercentSymbolLength;
				while (start < end && Char.IsWhiteSpace(str[start]))
					++start;
			}
			if (StrippedPercentSymbolLength > 0 && (end - start) >= StrippedPercentSymbolLength && String.Compare(str, end - StrippedPercentSymbolLength, StrippedPercentSymbol, 0, StrippedPercentSymbolLength) == 0) {
				++percentSymbolCount;
				end -= StrippedPercentSymbolLength;
				while (start < end && Char.IsWhiteSpace(str[end - 1]))
					--end;
			}
			// percentSymbolCount carries across calls, so two calls that each strip one symbol
			// also throw.
			if (percentSymbolCount > 1)
				throw new FormatException(KB.K("Text contains more than one percentage symbol").Translate());
		}

		protected void InsertPercentSymbolAndSign(StringBuilder sb, bool neg, WhichMarks whichMarks) {
			var p = neg ? NegativePercentPattern : PositivePercentPattern;
			string percentpattern = null;
			switch (whichMarks) {
			case WhichMarks.Actual:
				percentpattern = PercentSymbol;
				break;
			case WhichMarks.Sanitized:
				percentpattern = SanePercentSymbol;
				break;
			case WhichMarks.Picture:
				percentpattern = PercentSymbol;
				if (percentpattern.Length > 0)
					percentpattern = @"\" + String.Join<char>(@"\", percentpattern);
				break;
			}
			// The sign goes in before the symbol unless WithinSign is set; then it goes in
			// afterwards, so it ends up outside the symbol, as in "-%5".
			if ((p & UnitSymbolLocation.WithinSign) == 0)
				InsertSign(sb, neg, whichMarks);
			switch (p & ~UnitSymbolLocation.WithinSign) {
			case UnitSymbolLocation.None:
				break;
			case UnitSymbolLocation.Before:
				sb.Insert(0, percentpattern);
				break;

			case UnitSymbolLocation.BeforeBlank:
				sb.Insert(0, " ");
				sb.Insert(0, percentpattern);
				break;

			case UnitSymbolLocation.After:
				sb.Append(percentpattern);
				break;

			case UnitSymbolLocation.BlankAfter:
				sb.Append(" ");
				sb.Append(percentpattern);
				break;
			}
			if ((p & UnitSymbolLocation.WithinSign) != 0)
				InsertSign(sb, neg, whichMarks);
		}
	}
}
