using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;

namespace Dalsavik.Libraries.DateParser {
	/// <summary>
	/// The parser class implements methods for examining a simple mix of numbers
	/// and word tokens, looking for contextual and limited grammatical value to
	/// try and deduce intended date/time values.
	///
	/// Once instantiated, the class maintains a set of rules which govern the interpretation
	/// of data one/or more rules are recognized. From the result of a rule search
	/// a preference is expressed (see PruneNonPreferredResults()) to allow the caller to
	/// determine the most likely/probable expression for their request.
	///</summary>
	public partial class Parser {
		/// <summary>
		/// Parse given the State's default ruleset for interpretation
		/// </summary>
		public Parser(TokenTypeSet tokensNotToUse)
			: this(DefaultRules, tokensNotToUse) {
		}

		/// <summary>
		/// Parse given a custom ruleset for interpretation
		/// </summary>
		public Parser(Rule[] rules, TokenTypeSet tokensNotToUse) {
			// Rules are sorted here by runtime type: lexical rules go into Rules, and the settings
			// rules only set configuration. A later setting of the same kind overrides an earlier
			// one, except that date orderings add up in list order.
			var lexrules = new List<LexedRule>();
			TokensNotToUse = tokensNotToUse;
			Tense = Tenses.Present;
			RadixMark = null;
			Prefer12HourClock = false;
			var orderings = new List<DateOrderings>();
			foreach (var x in rules) {
				var s = x as LexedRule;
				if (s != null) {
					// A lexical rule is kept only if it can still yield a usable token type once
					// the types in tokensNotToUse are taken away.
					if (s.CanSurviveDontUse(tokensNotToUse))
						lexrules.Add(s);
				} else if (x is TenseSetting) {
					Tense = ((TenseSetting)x).Setting;
				} else if (x is PreferredDateOrdering) {
					// Orderings keep the order of the rule list, and that order is the preference
					// ranking that checkChosen uses.
					orderings.Add(((PreferredDateOrdering)x).Setting);
				} else if (x is RadixMarkSetting) {
					RadixMark = ((RadixMarkSetting)x).Setting;
				} else if (x is Time12HourPreference) {
					Prefer12HourClock = ((Time12HourPreference)x).Setting;
				}
			}
			PreferredDateOrderings = orderings.ToArray();
			Rules = lexrules.ToArray();
			// The reference date is taken at construction. ParseUsingNowAsDefault refreshes it,
			// but Parse reuses whatever is stored, so it can be stale or set by the caller.
			DefaultLocalDate = DateTime.Now;
			// The local offset from UTC in whole seconds; for example local UTC+2 gives 7200. It
			// is measured at the reference date, so it follows daylight saving at that moment.
			DefaultTimezoneOffsetSeconds = (int)(DefaultLocalDate - DefaultLocalDate.ToUniversalTime()).TotalSeconds;
		}

		/// <summary>
		/// Use the current time to determine the default parsing time and call Parse.
		/// </summary>
		public List<ParsedDate> ParseUsingNowAsDefault(string input) {
			// Both the date and the offset are refreshed together so they always describe the same
			// instant.
			DefaultLocalDate = DateTime.Now;
			DefaultTimezoneOffsetSeconds = (int)(DefaultLocalDate - DefaultLocalDate.ToUniversalTime()).TotalSeconds;
			return Parse(input);
		}

		/// <summary>
		/// A set of relative rules which are absolutes against which inputs are matched, and their predcitions returned as a set
		/// of TimeValues. If nothing matches there will be no returned values.
		/// </summary>
		public List<ParsedDate> Parse(string input) {
			// tok is the shared stack of tokens for the backtracking search. res collects one
			// result for each token sequence that interprets successfully.
			var tok = new List<Token>();
			var res = new List<ParsedDate>();
			ParseGuts(input, res, tok, 0);
			return res;
		}

		/// <summary>
		/// Given a list of parse results narrow it down to the collection that matches the most preferred date order
		/// See http://en.wikipedia.org/wiki/Date_format_by_country for an example of "most preferred" -- the US style
		/// (month/day/year) has a strong low-dollar preference over the European standards
		/// </summary>
		public static void PruneNonPreferredResults(List<ParsedDate> result) {
			// Remove all contenders that are of a lower order of preference than others for the same input.
			// Example: 2009/08/10 as input yields both YMD and MDY outputs, the latter less preferred and therefore removed.
			int limit = result.Count - 1;
			// This compares each earlier result (limit) with every later one (i). A candidate is
			// dropped when another has a rank no worse and consumes at least as much input, with
			// one of the two strictly better. Results with equal rank and equal
			// InputIgnoredAfterIndex both survive.
			while (--limit >= 0) {
				int i = result.Count;
				while (--i > limit) {
					// A lower DateOrderingRanking means more preferred. A higher
					// InputIgnoredAfterIndex means more of the input was consumed.
					if (result[limit].DateOrderingRanking < result[i].DateOrderingRanking && result[limit].InputIgnoredAfterIndex >= result[i].InputIgnoredAfterIndex ||
						result[limit].DateOrderingRanking == result[i].DateOrderingRanking && result[limit].InputIgnoredAfterIndex > result[i].InputIgnoredAfterIndex) {
						// Removing index i shifts nothing before i, so the inner loop can keep
						// going downward safely.
						result.RemoveAt(i);
					} else if (result[limit].DateOrderingRanking > result[i].DateOrderingRanking && result[limit].InputIgnoredAfterIndex <= result[i].InputIgnoredAfterIndex ||
						result[limit].DateOrderingRanking == result[i].DateOrderingRanking && result[limit].InputIgnoredAfterIndex < result[i].InputIgnoredAfterIndex) {
						// The earlier candidate loses. It is gone, so the inner comparison has to
						// stop at once.
						result.RemoveAt(limit);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Recursive backtracking lexer. At each position it tries every way to read a token, and
		/// each reading recurses on the rest of the input. When no reading at a position led to a
		/// result, the tokens gathered so far are interpreted once as a whole. This means a
		/// trailing part it cannot read does not discard the prefix, and InputIgnoredAfterIndex
		/// records where reading stopped.
		/// </summary>
		private void ParseGuts(string input, List<ParsedDate> result, List<Token> Tokenized, int start) {
			// Result count on entry. If it is unchanged at the end, no deeper branch succeeded and
			// this prefix gets interpreted itself.
			int ResultCount = result.Count;

			while (start < input.Length && Char.IsWhiteSpace(input[start]))
				start++;
			if (start < input.Length) {
				if (Char.IsDigit(input[start])) {
					int cx = 0;
					// At most 10 digits are read. A 10-digit value such as "9999999999" can exceed
					// Int32; TryParse then leaves n at 0, and 10 digits make no token anyway.
					while (cx < 10 && start + cx < input.Length && Char.IsDigit(input[start + cx]))
						cx++;
					int n;
					Int32.TryParse(input.Substring(start, cx), out n);
					// An 8-digit run is tried as YYYYMMDD, for example 20090810 gives 2009/08/10.
					// It is then also tried as MMDDYYYY or DDMMYYYY.
					if (cx == 8 && !TokensNotToUse.IsAny(TokenTypeSet.EightDigits)) {
						// n / 10000 is the year, n / 100 % 100 the month, n % 100 the day. For
						// 20090810 that is 2009, 08 and 10.
						if (CheckYMD(n / 10000, n / 100 % 100, n % 100)) {
							TryAdditionalTokens(input, result, Tokenized, start + cx,
								new Token(ParsingControlSet.None, TokenTypeSet.Year, ParsingControlSet.None, n / 10000, 4),
								new Token(ParsingControlSet.None, TokenTypeSet.Month, ParsingControlSet.None, n / 100 % 100, 2),
								new Token(ParsingControlSet.None, TokenTypeSet.Day, ParsingControlSet.None, n % 100, 2));
						}
						// This is the trailing-year form: 08102009 gives the leading pair 08, the
						// middle pair 10 and the year 2009. Either leading pair may be the month,
						// so the tokens are limited to Month|Day and the sieve chooses between
						// them.
						if (CheckYMD(n % 10000, n / 1000000, n / 10000 % 100) || CheckYMD(n % 10000, n / 10000 % 100, n / 1000000)) {
							Token t1 = MakeDigitsToken(n / 1000000, 2);
							t1.TokenInfo &= TokenTypeSet.Month | TokenTypeSet.Day;
							Token t2 = MakeDigitsToken(n / 10000 % 100, 2);
							t2.TokenInfo &= TokenTypeSet.Month | TokenTypeSet.Day;
							TryAdditionalTokens(input, result, Tokenized, start + cx,
								t1, t2, new Token(ParsingControlSet.None, TokenTypeSet.Year, ParsingControlSet.Linked, n % 10000, 4));
						}
					}
					// A 6-digit run is split into three 2-digit pairs whose fields are limited by
					// position. The first may be any of Y/M/D, the middle M/D, the last Y/D. For
					// 090810 that gives 09, 08 and 10.
					if (cx == 6 && !TokensNotToUse.IsAny(TokenTypeSet.SixDigits)) {
						Token t1 = MakeDigitsToken(n / 10000, 2);
						t1.TokenInfo &= TokenTypeSet.YearOrMonthOrDay;
						Token t2 = MakeDigitsToken(n / 100 % 100, 2);
						t2.TokenInfo &= TokenTypeSet.Month | TokenTypeSet.Day;
						Token t3 = MakeDigitsToken(n % 100, 2);
						t3.TokenInfo &= TokenTypeSet.Year | TokenTypeSet.Day;
						TryAdditionalTokens(input, result, Tokenized, start + cx,
							t1, t2, t3);
					}
					// Runs of 3, 5, 7, 9 or 10 digits make no plain number token. Only 1, 2 or 4
					// digits can stand alone.
					if (cx <= 2 || cx == 4) {
						Token t = MakeDigitsToken(n, cx);
						// MakeDigitsToken returns null when no field fits, for example a 4-digit
						// value from 60 to 99.
						if (t != null && !(t.TokenInfo & ~TokensNotToUse).IsEmpty)
							TryAdditionalTokens(input, result, Tokenized, start + cx, t);
					}
				}
				// The radix mark counts only directly after a digit, so "12.5" reads a fraction
				// but a leading ".5" does not.
				if (RadixMark != null && input.Substring(start).StartsWith(RadixMark) && start > 0 && Char.IsDigit(input[start - 1])) {
					int cx = RadixMark.Length;
					while (cx < 10 && start + cx < input.Length && Char.IsDigit(input[start + cx]))
						cx++;
					// There must be at least one digit after the mark, otherwise no fraction token
					// is made.
					if (cx > RadixMark.Length) {
						// The digits are parsed as "0.<digits>" with the invariant culture, so the
						// locale's own radix character does not affect the value. For example
						// ".25" gives 0.25.
						double n = Double.Parse(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("0.") + input.Substring(start + RadixMark.Length, cx - RadixMark.Length), CultureInfo.InvariantCulture.NumberFormat);
						// The token length counts the radix mark and the digits together.
						TryAdditionalTokens(input, result, Tokenized, start + cx, new Token(ParsingControlSet.None, TokenTypeSet.Fraction, ParsingControlSet.None, n, cx));
					}
				}
				// Every rule is tried at this position, including ones whose match overlaps
				// another's. Each match becomes its own branch of the search.
				for (int i = 0; i < Rules.Length; i++) {
					Token t = Rules[i].TryMatch(input, start);
					if (t != null && !(t.TokenInfo & ~TokensNotToUse).IsEmpty)
						TryAdditionalTokens(input, result, Tokenized, start + t.Length, t);
				}
			}
			// No branch below this position produced a result, so the tokens read so far are
			// interpreted as the final reading.
			if (result.Count == ResultCount) {
				// ParserState changes token fields, so each interpretation gets deep copies. The
				// shared stack is still used by sibling branches.
				Token[] clone = new Token[Tokenized.Count];
				{
					int i = Tokenized.Count;
					while (--i >= 0)
						clone[i] = new Token(Tokenized[i]);
				}
				// start is where reading stopped; it becomes the result's InputIgnoredAfterIndex.
				ParsedDate s = new ParserState(this, new ParsedDate(input, start), clone).Parse();
				if (s != null)
					result.Add(s);
			}
		}
		/// <summary>
		/// Pushes the tokens, explores the rest of the input, then pops them. The stack must come
		/// back to its entry size whatever happens, or sibling branches would see stale tokens.
		/// </summary>
		private void TryAdditionalTokens(string input, List<ParsedDate> result, List<Token> Tokenized, int nextStart, params Token[] additional) {
			int save = Tokenized.Count;
			Tokenized.AddRange(additional);
			try {
				// Any exception inside the branch, for example a DateTime out of range, only drops
				// that branch.
				ParseGuts(input, result, Tokenized, nextStart);
			} catch {
				// Eat all errors so we can move on to another possible parse.
			} finally {
				// Runs even after an exception, so the push and pop stay balanced.
				Tokenized.RemoveRange(save, Tokenized.Count - save);
			}
		}
		/// <summary>
		/// Only shape is checked here: a year of 100 to 9999, a month of 1 to 12, a day of 1 to 31.
		/// Whether the day exists in that month is left to the later stages.
		/// </summary>
		private static bool CheckYMD(int year, int month, int day) {
			return year < 10000 && 100 <= year && 1 <= month && month <= 12 && 1 <= day && day <= 31;
		}

		/// <summary>
		/// Gives the fields a bare number could fill, judged only by its value and digit count. The
		/// largest possible field set is returned, and later stages narrow it.
		/// </summary>
		private static TokenTypeSet MakeDigitsTokenType(int number, int digits) {
			if (digits == 1 || digits == 2) {
				if (number > 59)
					return TokenTypeSet.Year;
				else if (number > 31)		// 32..59 can only be minutes or seconds besides a year
					return TokenTypeSet.Year | TokenTypeSet.Minute | TokenTypeSet.Second;
				else if (number > 24)		// 25..31 cannot be a month or an hour
					return TokenTypeSet.Year | TokenTypeSet.Day | TokenTypeSet.Minute | TokenTypeSet.Second;
				else if (number > 12)		// 13..24 cannot be a month
					return TokenTypeSet.Year | TokenTypeSet.Day | TokenTypeSet.Hour | TokenTypeSet.Minute | TokenTypeSet.Second;
				else if (number > 0)	// 1..12 may be any field
					return TokenTypeSet.Year | TokenTypeSet.Month | TokenTypeSet.Day | TokenTypeSet.Hour | TokenTypeSet.Minute | TokenTypeSet.Second;
				else
					return TokenTypeSet.Hour | TokenTypeSet.Minute | TokenTypeSet.Second;
			}
			// A 4-digit value of 2400 or more can only be a year. From 100 to 2399 it may also be
			// HHMM, unless the last two digits are 60 or more, as in 1275. Values 60 to 99 fit
			// nothing. Values under 60 with 4 digits, such as 0030, can only be HHMM.
			if (digits == 4) {
				if (number >= 2400)
					return TokenTypeSet.Year;
				else if (number >= 100)
					return (number % 100 < 60) ? (TokenTypeSet.Year | TokenTypeSet.HHMM) : TokenTypeSet.Year;
				else if (number >= 60)
					return TokenTypeSet.None;
				else
					return TokenTypeSet.HHMM;
			}
			// Any other digit count fits no field.
			return TokenTypeSet.None;
		}

		private static Token MakeDigitsToken(int number, int digits) {
			TokenTypeSet p = MakeDigitsTokenType(number, digits);
			if (p.IsEmpty)
				return null;
			return new Token(ParsingControlSet.None, p | ParsingControlSet.Digits, ParsingControlSet.None, number, digits);
		}
		/// <summary>
		/// Given a name called "name" return the ruleset corresponding to its parsing rules. If there
		/// is no ruleset by that name return the null array.
		/// </summary>
		public static Rule[] FindRulesetByName(string name) {
			// No named rulesets exist. Every name gives null.
			return null;
		}

		/// <summary>
		/// Given an LCID (language code) return the matching ruleset. If there are none return the null array.
		/// </summary>
		public static Rule[] FindRulesetByLCID(int lcid) {
			// Only an English ruleset exists; look at the primary language bits only and accept neutral or English.
			if ((lcid & (((1 << 9) - 1))) == 0 || (lcid & (((1 << 9) - 1))) == 9)
				return EnglishRules;
			// Any language other than neutral or English gives null. With such a culture
			// DefaultRules is null, and the constructor's loop over rules then throws.
			return null;
		}

		/// <summary>
		/// Given a culture infomation object, and additional environment concerns (tense, preferred date
		/// formatting) compute a ruleset that the params indicate as best for decoding other cultures
		/// (eg Russian weekday names, and month names when interpreting and English culture) into the
		/// target output format data/times.
		/// </summary>
		public static Rule[] SynthesizeRuleSet(CultureInfo ci, Tenses tense) {
			// Builds rules from the culture's own names and separators, so localized month and day
			// names can be read. The result still holds settings rules that the constructor picks
			// up.
			var rules = new List<Rule>();
			int i;
			// Day names are 0-based with Sunday as 0, which matches DayOfWeek, so i is stored as
			// the weekday value as it is.
			i = ci.DateTimeFormat.AbbreviatedDayNames.Length;
			while (--i >= 0) {
				var DayName = ci.DateTimeFormat.DayNames[i];
				Debug.Assert(ci.DateTimeFormat.DayNames.Length == ci.DateTimeFormat.AbbreviatedDayNames.Length);
				if (DayName.Length != 0) {
					var AbbrDayName = ci.DateTimeFormat.AbbreviatedDayNames[i];
					// When the abbreviation is a prefix of the full name, one Abbreviated rule
					// accepts both. Otherwise the two are separate rules.
					if (AbbrDayName.Length > 0 && DayName.StartsWith(AbbrDayName)) {
						rules.Add(new LexedRule(LexRule.Abbreviated(DayName, AbbrDayName.Length), i, TokenTypeSet.Weekday));
					} else {
						rules.Add(new LexedRule(LexRule.AnyCase(DayName), i, TokenTypeSet.Weekday));
						if (AbbrDayName.Length > 0)
							rules.Add(new LexedRule(LexRule.AnyCase(AbbrDayName), i, TokenTypeSet.Weekday));
					}
				}
			}
			// MonthNames has 13 entries; the last is empty for 12-month calendars and is skipped
			// by the length check below.
			i = ci.DateTimeFormat.AbbreviatedMonthNames.Length;
			while (--i >= 0) {
				Debug.Assert(ci.DateTimeFormat.MonthNames.Length == ci.DateTimeFormat.AbbreviatedMonthNames.Length);
				var MonthName = ci.DateTimeFormat.MonthNames[i];
				if (MonthName.Length != 0) {
					var AbbrMonthName = ci.DateTimeFormat.AbbreviatedMonthNames[i];
					if (AbbrMonthName.Length > 0 && MonthName.StartsWith(AbbrMonthName)) {
						// Month values are stored 1-based, unlike day names.
						rules.Add(new LexedRule(LexRule.Abbreviated(MonthName, AbbrMonthName.Length), i + 1, TokenTypeSet.Month));
					} else {
						rules.Add(new LexedRule(LexRule.AnyCase(MonthName), i + 1, TokenTypeSet.Month));
						if (AbbrMonthName.Length > 0)
							rules.Add(new LexedRule(LexRule.AnyCase(AbbrMonthName), i + 1, TokenTypeSet.Month));
					}
				}
			}
			if (!string.IsNullOrEmpty(ci.DateTimeFormat.AMDesignator))
				rules.Add(new LexedRule(LexRule.Abbreviated(ci.DateTimeFormat.AMDesignator, 1), 0, TokenTypeSet.AmPm));
			if (!string.IsNullOrEmpty(ci.DateTimeFormat.PMDesignator))
				rules.Add(new LexedRule(LexRule.Abbreviated(ci.DateTimeFormat.PMDesignator, 1), 12, TokenTypeSet.AmPm));
			rules.Add(new RadixMarkSetting(ci.NumberFormat.NumberDecimalSeparator));
			if (!string.IsNullOrEmpty(ci.DateTimeFormat.DateSeparator))
				rules.Add(new LexedRule(LexRule.Prefix(ci.DateTimeFormat.DateSeparator),
					(int)'/', TokenTypeSet.YearOrMonthOrDay,
					ParsingControlSet.Paired | TokenTypeSet.YearOrMonthOrDay,
					TokenTypeSet.YearOrMonthOrDay));
			if (!string.IsNullOrEmpty(ci.DateTimeFormat.TimeSeparator))
				rules.Add(new LexedRule(LexRule.Plain(ci.DateTimeFormat.TimeSeparator),
					(int)':', TokenTypeSet.Hour,
					ParsingControlSet.Paired | TokenTypeSet.Minute,
					TokenTypeSet.Second | ParsingControlSet.Optional));
			rules.AddRange(BasicSynthesisRules);
			rules.Add(new TenseSetting(tense));
			var st = DateTimeFormatter.CreateFromMSFormat(ci, ci.DateTimeFormat.ShortTimePattern);
			// This assumes the short time pattern contains an hour; otherwise h is null and the
			// next line throws.
			var h = (DateTimeFormatter.HourInsertion)st.Insertions.Find(c => c is DateTimeFormatter.HourInsertion);
			rules.Add(new Time12HourPreference(h.Prefer12HourClock));
			var d = DateTimeFormatter.CreateFromMSFormat(ci, ci.DateTimeFormat.ShortDatePattern);
			var mIndex = d.Insertions.FindIndex(c => c is DateTimeFormatter.MonthInsertion);
			var yIndex = d.Insertions.FindIndex(c => c is DateTimeFormatter.YearInsertion);
			var dIndex = d.Insertions.FindIndex(c => c is DateTimeFormatter.DayInsertion);
			DateOrderings ord;
			// The order of the month, year and day insertions in the short date pattern decides
			// the preferred ordering. MinValue stands for Y-M-D, the order also requested by a '.'
			// separator with PreferYMDOrder. A field that FindIndex does not find has index -1 and
			// counts as first.
			if (mIndex > yIndex) {
				if (dIndex > yIndex) {
					if (dIndex > mIndex)
						ord = DateOrderings.MinValue;
					else
						ord = DateOrderings.YDM;
				} else {
					ord = DateOrderings.DYM;
				}
			} else {
				if (dIndex > mIndex) {
					if (dIndex > yIndex)
						ord = DateOrderings.MYD;
					else
						ord = DateOrderings.MDY;
				} else {
					ord = DateOrderings.DMY;
				}
			}
			rules.Add(new PreferredDateOrdering(ord));
			return rules.ToArray();
		}
	}
}
