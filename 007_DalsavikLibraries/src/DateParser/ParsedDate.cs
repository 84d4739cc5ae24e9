using System;

namespace Dalsavik.Libraries.DateParser {
	/// <summary>
	/// This holds the result of a parse. Only InputString and InputIgnoredAfterIndex are set on
	/// construction; every other field keeps its default until assigned. The internal constructor
	/// keeps creation inside this assembly.
	/// </summary>
	public class ParsedDate {
		internal ParsedDate(string inputString, int inputIgnoredAfterIndex) {
			InputString = inputString;
			InputIgnoredAfterIndex = inputIgnoredAfterIndex;
		}

		public string InputString;	// Date string represented.
		public TokenTypeSet Ambiguous;  // Tokens of ambiguous type that may be present in the date string.
		public ParsingControlSet Specified;	// parsing control related tokens (like 'am', 'pm') that were parsed from the date
		public DateTime LocalDate;	// local time represented in the input string
		public DateTime LocalDateWithoutImpliedLeastSignificantFields;
		public DateOrderings DateOrdering;	// Combined recognized year, month, day ordering in the string.
		public int DateOrderingRanking;
		public int TimezoneOffsetSeconds;
		public int InputIgnoredAfterIndex;
	}
}
