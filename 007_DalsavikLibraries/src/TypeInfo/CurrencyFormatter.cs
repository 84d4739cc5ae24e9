/*
 * Formats currency amounts by adding a currency symbol and its placement to a fraction formatter.
 * The constructors take settings either from a NumberFormatInfo, whose pattern numbers are mapped
 * to UnitSymbolLocation flags and PresentationDecoration sign styles, or from a style facet. The
 * SanitizeInfo and StripInfo overrides derive a sanitized symbol and a trimmed symbol. StripInfo
 * reads SaneCurrencySymbol, so SanitizeInfo must have run before it. StripCurrencySymbol removes a
 * symbol from either end of a text span, and InsertCurrencySymbolAndSign wraps formatted digits
 * with the symbol and the sign.
 */
using System.Globalization;
using System.Text;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// Format a number as Currency.
	/// </summary>
	internal class CurrencyFormatter : FractionFormatter {
		/// <summary>
		/// Placement flags. The WithinSign bit sets whether the sign goes in before or after the
		/// symbol, and the other bits choose where the symbol goes.
		/// </summary>
		protected UnitSymbolLocation PositiveCurrencyPattern;
		protected UnitSymbolLocation NegativeCurrencyPattern;
		protected string CurrencySymbol;
		protected string SaneCurrencySymbol;
		protected string StrippedCurrencySymbol;
		/// <summary>
		/// Cached length of the trimmed symbol. Zero turns off stripping in StripCurrencySymbol.
		/// </summary>
		protected int StrippedCurrencySymbolLength;

		/// <summary>
		/// Uses the culture's CurrencyDecimalDigits as both the minimum and the maximum, so a value
		/// of 2 always gives exactly two fraction digits.
		/// </summary>
		public CurrencyFormatter(System.Globalization.NumberFormatInfo nfi)
			: this(nfi, (uint)nfi.CurrencyDecimalDigits) {
		}
		public CurrencyFormatter(System.Globalization.NumberFormatInfo nfi, uint decimalDigits)
			: this(nfi, decimalDigits, decimalDigits) {
		}
		public CurrencyFormatter(System.Globalization.NumberFormatInfo nfi, uint minDecimalDigits, uint maxDecimalDigits)
			: base(nfi) {
			// The culture for this formatter is established in the base class constructor.
			this.RadixMark = nfi.CurrencyDecimalSeparator;
			this.MinimumFractionDigits = minDecimalDigits;
			this.MaximumFractionDigits = maxDecimalDigits;
			this.GroupMark = nfi.CurrencyGroupSeparator;
			this.SetGroupSizesFromIntArray(nfi.CurrencyGroupSizes);
			this.CurrencySymbol = nfi.CurrencySymbol;
			// Only pattern numbers 0 to 3 are mapped. Any other number leaves
			// PositiveCurrencyPattern as it was.
			switch (nfi.CurrencyPositivePattern) {
				case 0:
					this.PositiveCurrencyPattern = UnitSymbolLocation.Before;
					break;

				case 1:
					this.PositiveCurrencyPattern = UnitSymbolLocation.After;
					break;

				case 2:
					this.PositiveCurrencyPattern = UnitSymbolLocation.BeforeBlank;
					break;

				case 3:
					this.PositiveCurrencyPattern = UnitSymbolLocation.BlankAfter;
					break;
			}
			this.PositivePattern = PresentationDecoration.None;
			// Pattern numbers 0 to 15 are mapped, and any other number leaves both negative fields
			// as they were. Case 1 sets WithinSign and case 2 does not, so case 1 inserts the
			// symbol before the sign and case 2 inserts the sign first.
			switch (nfi.CurrencyNegativePattern) {
				case 0:
					this.NegativePattern = PresentationDecoration.Parentheses;
					this.NegativeCurrencyPattern = UnitSymbolLocation.Before | UnitSymbolLocation.WithinSign;
					break;

				case 1:
					this.NegativePattern = PresentationDecoration.Before;
					this.NegativeCurrencyPattern = UnitSymbolLocation.Before | UnitSymbolLocation.WithinSign;
					break;

				case 2:
					this.NegativePattern = PresentationDecoration.Before;
					this.NegativeCurrencyPattern = UnitSymbolLocation.Before;
					break;

				case 3:
					this.NegativePattern = PresentationDecoration.After;
					this.NegativeCurrencyPattern = UnitSymbolLocation.Before;
					break;

				case 4:
					this.NegativePattern = PresentationDecoration.Parentheses;
					this.NegativeCurrencyPattern = UnitSymbolLocation.Before | UnitSymbolLocation.BeforeBlank | UnitSymbolLocation.WithinSign;
					break;

				case 5:
					this.NegativePattern = PresentationDecoration.Before;
					this.NegativeCurrencyPattern = UnitSymbolLocation.After;
					break;

				case 6:
					this.NegativePattern = PresentationDecoration.After;
					this.NegativeCurrencyPattern = UnitSymbolLocation.After;
					break;

				case 7:
					this.NegativePattern = PresentationDecoration.After;
					this.NegativeCurrencyPattern = UnitSymbolLocation.Before | UnitSymbolLocation.BeforeBlank | UnitSymbolLocation.WithinSign;
					break;

				case 8:
					this.NegativePattern = PresentationDecoration.Before;
					this.NegativeCurrencyPattern = UnitSymbolLocation.BlankAfter;
					break;

				case 9:
					this.NegativePattern = PresentationDecoration.Before;
					this.NegativeCurrencyPattern = UnitSymbolLocation.BeforeBlank | UnitSymbolLocation.WithinSign;
					break;

				case 10:
					this.NegativePattern = PresentationDecoration.After;
					this.NegativeCurrencyPattern = UnitSymbolLocation.BlankAfter | UnitSymbolLocation.WithinSign;
					break;

				case 11:
					this.NegativePattern = PresentationDecoration.After;
					this.NegativeCurrencyPattern = UnitSymbolLocation.BeforeBlank;
					break;

				case 12:
					this.NegativePattern = PresentationDecoration.Before;
					this.NegativeCurrencyPattern = UnitSymbolLocation.BeforeBlank;
					break;

				case 13:
					this.NegativePattern = PresentationDecoration.After;
					this.NegativeCurrencyPattern = UnitSymbolLocation.BlankAfter;
					break;

				case 14:
					this.NegativePattern = PresentationDecoration.Parentheses;
					this.NegativeCurrencyPattern = UnitSymbolLocation.BeforeBlank | UnitSymbolLocation.WithinSign;
					break;

				case 15:
					this.NegativePattern = PresentationDecoration.Parentheses;
					this.NegativeCurrencyPattern = UnitSymbolLocation.BlankAfter | UnitSymbolLocation.WithinSign;
					break;
			}
		}

		/// <summary>
		/// The fraction settings come from the "Fraction" facet. Only the symbol and its two
		/// placements are read from this style's properties.
		/// </summary>
		public CurrencyFormatter(IFacet style)
			: base(style.Facets["Fraction"]) {
			// The settings for this formatter may come from a parent style.
			this.PositiveCurrencyPattern = (UnitSymbolLocation)style.Properties["PositiveCurrencyPattern"];
			this.NegativeCurrencyPattern = (UnitSymbolLocation)style.Properties["NegativeCurrencyPattern"];
			this.CurrencySymbol = (string)style.Properties["CurrencySymbol"];
		}

		protected override void SanitizeInfo() {
			base.SanitizeInfo();
			// The sanitized symbol is the actual symbol, unchanged.
			this.SaneCurrencySymbol = this.CurrencySymbol;
		}

		protected override void StripInfo() {
			base.StripInfo();
			// The symbol is trimmed so it can match text whose surrounding whitespace is skipped
			// separately by StripCurrencySymbol.
			this.StrippedCurrencySymbol = this.SaneCurrencySymbol.Trim();
			this.StrippedCurrencySymbolLength = this.StrippedCurrencySymbol.Length;
		}

		/// <summary>
		/// Narrows the range from start to end, first at the front and then at the back. The count
		/// is passed by ref so it builds up across calls, and more than one symbol throws. For
		/// "$5$" with symbol "$" and a range of 0 to 3, start becomes 1, end becomes 2 and the
		/// count reaches 2, so it throws. string.Compare here uses the current culture.
		/// </summary>
		protected void StripCurrencySymbol(string str,
			ref int start, ref int end, ref int currencySymbolCount) {
			if (this.StrippedCurrencySymbolLength > 0 &&
				end - start >= this.StrippedCurrencySymbolLength &&
				string.Compare(str, start, this.StrippedCurrencySymbol, 0, this.StrippedCurrencySymbolLength) == 0) {
				currencySymbolCount++;
				// Strip symbol
				start += this.StrippedCurrencySymbolLength;
				// Strip extra whitespace following
				while (start < end && char.IsWhiteSpace(str[start])) {
					start++;
				}
			}

			// This check sees the range already narrowed by the first one, so a lone "$" is
			// counted only once. After the first match the range is empty and the length test
			// fails.
			if (this.StrippedCurrencySymbolLength > 0 &&
				end - start >= this.StrippedCurrencySymbolLength &&
				string.Compare(str, end - this.StrippedCurrencySymbolLength
					, this.StrippedCurrencySymbol, 0, this.StrippedCurrencySymbolLength) == 0) {
				currencySymbolCount++;
				// Strip symbol
				end -= this.StrippedCurrencySymbolLength;
				// Strip extra whitespace preceding
				while (start < end && char.IsWhiteSpace(str[end - 1])) {
					end--;
				}
			}
			if (currencySymbolCount > 1) {
				throw new System.FormatException(KB.K("Text contains more than one currency symbol").Translate());
			}
		}

		/// <summary>
		/// whichMarks picks which symbol to insert. Picture puts a backslash before each character,
		/// so "kr" becomes "\k\r".
		/// </summary>
		protected void InsertCurrencySymbolAndSign(System.Text.StringBuilder sb, bool neg, WhichMarks whichMarks) {
			UnitSymbolLocation pattern = neg ? NegativeCurrencyPattern : PositiveCurrencyPattern;
			string symbol = null;
			switch (whichMarks) {
				case WhichMarks.Actual:
					symbol = this.CurrencySymbol;
					break;
				case WhichMarks.Sanitized:
					symbol = this.SaneCurrencySymbol;
					break;
				case WhichMarks.Picture:
					symbol = this.CurrencySymbol;
					if (symbol.Length > 0) {
						symbol = @"\" + string.Join<char>(@"\", symbol);
					}
					break;
			}
			if ((pattern & UnitSymbolLocation.WithinSign) == 0) {
				// Insert the sign BEFORE (in case we make the thing empty and it would be removed by the next insert, leaving the sign)
				// The sign insert no longer "moves" what we do next.
				this.InsertSign(sb, neg, whichMarks);
			}
			// WithinSign is masked off so the switch compares only the placement. A value that
			// matches none of the four cases inserts no symbol.
			switch (pattern & ~UnitSymbolLocation.WithinSign) {
				case UnitSymbolLocation.Before:
					sb.Insert(0, symbol);
					break;
				case UnitSymbolLocation.BeforeBlank:
					sb.Insert(0, " ");
					sb.Insert(0, symbol);
					break;
				case UnitSymbolLocation.After:
					sb.Append(symbol);
					break;
				case UnitSymbolLocation.BlankAfter:
					sb.Append(" ");
					sb.Append(symbol);
					break;
				// Ignore anything else.
			}
			// With WithinSign set, the sign is inserted after the symbol so that its decoration
			// encloses it. For example, case 0 puts the symbol inside the parentheses.
			if ((pattern & UnitSymbolLocation.WithinSign) != 0) {
				this.InsertSign(sb, neg, whichMarks);
			}
		}
	}
}
