using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Dalsavik.Libraries.DateParser {
	#region TokenTypeSet (bit attributes)
	/// <summary>
	/// A set of token types to permit definition or exclusion or understanding of the set of tokens in the context of an implementation of the language.
	/// </summary>
	/// <remarks>
	/// By virtue of this set being defined, the language processor concludes that these are the only legal types/values of tokens in an implementation of this model.
	/// </remarks>
	[Dalsavik.Libraries.Translation.Invariant]
	public struct TokenTypeSet {
		/// <summary>
		/// The bits of this set.
		/// </summary>
		internal long Bits;

		private TokenTypeSet(long bits) {
			Bits = bits;
		}

		public static TokenTypeSet operator &(TokenTypeSet left, TokenTypeSet right) {
			return new TokenTypeSet(left.Bits & right.Bits);
		}

		public static TokenTypeSet operator |(TokenTypeSet left, TokenTypeSet right) {
			return new TokenTypeSet(left.Bits | right.Bits);
		}

		public static TokenTypeSet operator ~(TokenTypeSet right) {
			// The complement is masked with ParsingControlSet.All, not TokenTypeSet.All, so ~x
			// keeps parsing control bits outside x as well as token type bits.
			return new TokenTypeSet(~right.Bits & ParsingControlSet.All.Bits);
		}

		/// <summary>
		/// True if no bits are set.
		/// </summary>
		public bool IsEmpty {
			get {
				return Bits == 0;
			}
		}

		/// <summary>
		/// True if exactly one bit is set.
		/// </summary>
		public bool IsSingleton {
			get {
				// A set with one bit set gives zero after clearing its lowest bit, so this is true
				// only for exactly one bit.
				return Bits != 0 && (Bits & (Bits - 1)) == 0;
			}
		}

		/// <summary>
		/// True if any of the given bits are set in this set.
		/// </summary>
		public bool IsAny(TokenTypeSet choices) {
			return (Bits & choices.Bits) != 0;
		}

		public static explicit operator TokenTypeSet(ParsingControlSet types) {
			// The parsing control bits are cut off, so narrowing a ParsingControlSet keeps only
			// its token type part.
			return new TokenTypeSet(types.Bits & All.Bits);
		}

		/// <summary>
		/// Find the token type named by the given (possibly abbreviated) name; None if the name is not known.
		/// </summary>
		public static TokenTypeSet FromName(string name) {
			// The search runs from the last name back, so when one abbreviation matches several
			// names the later one is used; Year is bit 0, so the index is the shift count.
			for (int i = AbbrevatedBitFieldNames.Length; --i >= 0;) {
				if (Strings.Match(name, AbbrevatedBitFieldNames[i]))
					return new TokenTypeSet(Year.Bits << i);
			}
			return None;
		}

		/// <summary>
		/// Append the names of the token type bits set in bits to sb, separated by spaces.
		/// </summary>
		public static StringBuilder DecodeTokenType(StringBuilder sb, long bits) {
			bool anyAppended = false;
			for (int i = 0; i < AbbrevatedBitFieldNames.Length; ++i) {
				// Token types start at bit 0, so index i is bit i; higher bits are left for
				// DecodeParsingType.
				if ((bits & (1L << i)) != 0) {
					sb.Append(AbbrevatedBitFieldNames[i]);
					sb.Append(" ");
					anyAppended = true;
				}
			}
			if (anyAppended)
				sb.Length -= 1;
			return sb;
		}

		/// <summary>
		/// The parsing control decoder is also called, so a set made by the explicit cast shows an
		/// empty control part after the space.
		/// </summary>
		public override string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("\"");
			DecodeTokenType(sb, Bits);
			sb.Append(" ");
			ParsingControlSet.DecodeParsingType(sb, Bits);
			sb.Append("\"");
			return sb.ToString();
		}

		#region TokenTypeSet atoms
		/// <summary>
		/// Holds the bit most recently assigned to a token type; ParsingControlSet continues its bit assignment from here.
		/// </summary>
		internal static long NextBit = 1;

		/// <summary>
		/// This token is a year in the year/month/day sequence.
		/// </summary>
		public static readonly TokenTypeSet Year = new TokenTypeSet(NextBit);


		/// <summary>
		/// The token is a Month in the year/month/day sequence.
		/// </summary>
		public static readonly TokenTypeSet Month = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// This token is a Day.
		/// </summary>
		public static readonly TokenTypeSet Day = new TokenTypeSet(NextBit <<= 1);
		
		/// <summary>
		/// The token is the *value* of an hours field.
		/// </summary>
		public static readonly TokenTypeSet Hour = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// The token is the *value* of a minutes field.
		/// </summary>
		public static readonly TokenTypeSet Minute = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// The token is the *value* of a seconds field.
		/// </summary>
		public static readonly TokenTypeSet Second = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// This token is the value of a fraction of a second field.
		/// </summary>
		public static readonly TokenTypeSet Fraction = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// This is a token expected to hold an hours/minutes time.
		/// </summary>
		public static readonly TokenTypeSet HHMM = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// The token is an indicator of whether one is talking about AM or PM in a 12-hour clock.
		/// </summary>
		public static readonly TokenTypeSet AmPm = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// The token is a day of the week.
		/// </summary>
		public static readonly TokenTypeSet Weekday = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// The token is a phase of the moon.
		/// </summary>
		public static readonly TokenTypeSet LunarPhase = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// The token names a holiday.
		/// </summary>
		public static readonly TokenTypeSet Holiday = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// The token is a custom name for a day.
		/// </summary>
		public static readonly TokenTypeSet NamedDay = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// A named kind of thing meant to describe time as well as dates.
		/// </summary>
		public static readonly TokenTypeSet NamedDayTime = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// A number.
		/// </summary>
		public static readonly TokenTypeSet Number = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// A number from 0 to 9.
		/// </summary>
		public static readonly TokenTypeSet Number0To9 = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// A number from 10 to 99.
		/// </summary>
		public static readonly TokenTypeSet Number10To99 = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// The token is the name of a time zone.
		/// </summary>
		public static readonly TokenTypeSet Timezone = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// The token must have six digits exactly.
		/// </summary>
		public static readonly TokenTypeSet SixDigits = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// The token must have eight digits exactly.
		/// </summary>
		public static readonly TokenTypeSet EightDigits = new TokenTypeSet(NextBit <<= 1);

		/// <summary>
		/// Generally needed, this "identifies" a pure separator token, leaving it to the fragment rules to classify lexed fragments.
		/// </summary>
		public static readonly TokenTypeSet Ignorable = new TokenTypeSet(NextBit <<= 1);
		#endregion TokenTypeSet atoms

		#region token sets (sets of token types)
		/// <summary>
		/// All the bits.
		/// </summary>
		public static readonly TokenTypeSet All = new TokenTypeSet((NextBit << 1) - 1);
		/// <summary>
		/// No bits.
		/// </summary>
		public static readonly TokenTypeSet None = new TokenTypeSet(0);
		#endregion token sets (sets of token types)

		#region Token attribute sets (composition of certain flags)
		/// <summary>
		/// Typically used to express all the places a year, month or day may be found.
		/// </summary>
		public static readonly TokenTypeSet YearOrMonthOrDay = Year | Month | Day;

		/// <summary>
		/// Typically used to express all the places an Hours, Minutes or Seconds might occur.
		/// </summary>
		public static readonly TokenTypeSet HourOrMinuteOrSecond = Hour | Minute | Second;

		/// <summary>
		/// Typically used in recognizing things that could be time specifications, but which have multiple units!.
		/// </summary>
		public static readonly TokenTypeSet HourOrMinuteOrSecondOrFraction = HourOrMinuteOrSecond | Fraction;
		
		/// <summary>
		/// Typically used for anchoring the recognition of overall dates and time, without preferring one form or presentation over others.
		/// </summary>
		public static readonly TokenTypeSet AnyDateTimeField = YearOrMonthOrDay | HourOrMinuteOrSecondOrFraction | HHMM;

		/// <summary>
		/// Any part of a date that might be a candidate for sieving down to a limited range of possibilities.
		/// </summary>
		public static readonly TokenTypeSet AnySieveableField = AnyDateTimeField | NamedDay | NamedDayTime | Weekday | LunarPhase;

		/// <summary>
		/// Any kind of number token.
		/// </summary>
		public static readonly TokenTypeSet AnyNumber = Number | Number0To9 | Number10To99;
		#endregion Token attribute sets (composition of certain flags)

		// Internal notes:
		// The following *must* be in the exact same ORDER as the TokenTypeSet
		// definitions at the start of the class, since the names are indexed by
		// bit position.
		// Must have one name per field above.
		private static readonly string[] AbbrevatedBitFieldNames = new string[] {
			"YEar",
			"MOnth",
			"DAy",
			"HOur",
			"MInute",
			"SEcond",
			"FRaction",
			"HHMM",
			"AmPm",
			"WeekDay",
			"LUnarphase",
			"HoLiday",
			"NamedDay",
			"NamedDayTime",
			"NumbeR",
			"Number0TO9",
			"Number10TO99",
			"TimeZone",
			"SixDigits",
			"EightDigits",
			"IGNoreable",
		};
	}
	#endregion TokenTypeSet
}
