/*
 * Base class for date, time and interval formatters. It turns an epsilon into the finest field
 * worth showing, supplies field delimiters, and parses bare time-span text. The constructor maps
 * the epsilon to MaxPrecisionIndex through the divisors table, and CalculateActualPrecisionIndex
 * lowers that index for each value, down to MinPrecisionIndex, while the value is an exact
 * multiple of the coarser divisor. SanitizeInfo picks SaneTimeSeparator so that it does not start
 * with a digit or overlap the sane radix mark. StripInfo builds the parsing regexes from the
 * sanitized marks, and ParseBareSpan relies on them. ParseBareSpan tries a fixed sequence of
 * patterns and reads ambiguous forms according to the range index it is given.
 */
namespace Dalsavik.Libraries.TypeInfo {
	using System;
	using System.Globalization;
	using System.Text.RegularExpressions;
	using Dalsavik.Libraries.Collections;
	using Dalsavik.Libraries.Translation;
	using Dalsavik.Libraries.ValueTypes;

	/// <summary>
	/// This class provides common functionality supporting the generic formatting of a DateTime value relative to the smallest allowed (hard or user-suggested) DateTimeDifference precision
	/// </summary>
	[Invariant]
	public class DateTimeOrIntervalFormatter: FractionFormatter {
		/// <summary>
		/// Set by the CultureInfo constructor to the lesser of MaxPrecisionIndex and Minute; it is
		/// the floor for CalculateActualPrecisionIndex.
		/// </summary>
		protected DateTimeFormatterInsertion.FieldIndex MinPrecisionIndex;
		protected DateTimeFormatterInsertion.FieldIndex MaxPrecisionIndex;
		protected readonly string TimeSeparator;
		protected string SaneTimeSeparator;
		/// <summary>
		/// Used in place of MaxPrecisionIndex when CalculateActualPrecisionIndex is called with
		/// sane set; the CultureInfo constructor sets it equal to MaxPrecisionIndex.
		/// </summary>
		protected readonly DateTimeFormatterInsertion.FieldIndex SaneMaxPrecisionIndex;
		/// <summary>
		/// Indexed by FieldIndex value. Each entry is the tick length of one unit of the next
		/// coarser field, and the year entry is 100 years. For example, the hour entry is
		/// TicksPerDay (864,000,000,000) and the first decimal entry is TicksPerSecond
		/// (10,000,000).
		/// </summary>
		private static readonly long[] divisors = new long[] {
			MonthSpan.TicksPerYear*100, // year
			MonthSpan.TicksPerYear, // month
			MonthSpan.TicksPerMonth, // day
			TimeSpan.TicksPerDay, // hour
			TimeSpan.TicksPerHour, // minute
			TimeSpan.TicksPerMinute, // sec
			TimeSpan.TicksPerSecond, // dec 1
			TimeSpan.TicksPerSecond/10, // dec 2
			TimeSpan.TicksPerSecond/100, // dec 3
			TimeSpan.TicksPerSecond/1000, // dec 4
			TimeSpan.TicksPerSecond/10000, // dec 5
			TimeSpan.TicksPerSecond/100000, // dec 6
			TimeSpan.TicksPerSecond/1000000, // dec 7
			TimeSpan.TicksPerSecond/10000000,
		};
		public DateTimeOrIntervalFormatter(object epsilon, NumberFormatInfo nfi, DateTimeFormatInfo dtfi)
			: base(nfi) {
			MaxPrecisionIndex = CalculateMaxPrecisionIndex(epsilon);
			MinPrecisionIndex = MaxPrecisionIndex;
			if (MinPrecisionIndex > DateTimeFormatterInsertion.FieldIndex.Minute)
				MinPrecisionIndex = DateTimeFormatterInsertion.FieldIndex.Minute;
			TimeSeparator = dtfi.TimeSeparator;
			SaneMaxPrecisionIndex = MaxPrecisionIndex;
		}
		public DateTimeOrIntervalFormatter(object epsilon, Style.IFacet style)
			: base(style) {
			SaneMaxPrecisionIndex = CalculateMaxPrecisionIndex(epsilon);
			throw new NotImplementedException(GeneralKeyBuilder.I("Style-based date/time/interval formatting is not implemented"));
		}

		protected static long Divisor(DateTimeFormatterInsertion.FieldIndex index) {
			return divisors[(int)index];
		}

		/// <summary>
		/// Day and Second are followed by the radix mark, matching the d.hh and ss.fff forms in the
		/// regexes; Hour and Minute are followed by the time separator; every other field has no
		/// delimiter.
		/// </summary>
		protected string Delimiter(DateTimeFormatterInsertion.FieldIndex index, bool sane) {
			switch (index) {
			case DateTimeFormatterInsertion.FieldIndex.Day:
			case DateTimeFormatterInsertion.FieldIndex.Second:
				return sane ? SaneRadixMark : RadixMark;
			case DateTimeFormatterInsertion.FieldIndex.Hour:
			case DateTimeFormatterInsertion.FieldIndex.Minute:
				return sane ? SaneTimeSeparator : TimeSeparator;
			default:
				return "";
			}
		}
		protected override void SanitizeInfo() {
			base.SanitizeInfo();
			// The culture's separator is replaced by ":" when it is empty, starts with a digit, or
			// is a prefix of the sane radix mark (or has it as a prefix). If the radix mark itself
			// begins with ':', it becomes "." so the two marks stay distinct.
			if (TimeSeparator == null || TimeSeparator.Length == 0 || char.IsDigit(TimeSeparator[0]) || TimeSeparator.StartsWith(SaneRadixMark) || SaneRadixMark.StartsWith(TimeSeparator))
			{
				if (SaneRadixMark[0] == ':')
					SaneRadixMark = ".";
				SaneTimeSeparator = ":";
			}
			else
				SaneTimeSeparator = TimeSeparator;
		}
		Regex PatternMSF;
		Regex PatternHMorMS;
		Regex PatternHMSF;
		Regex PatternHForSF;
		Regex PatternN;
		Regex PatternDHMSF;
		Regex PatternDHM;
		protected override void StripInfo() {
			base.StripInfo();
			// {0} in each pattern is the sane time separator and {1} is the sane radix mark;
			// SaneTimeSeparator is assigned only in SanitizeInfo.
			string esep = DateTimeFormatterInsertion.EscapeForRegex(SaneTimeSeparator);
			string erad = DateTimeFormatterInsertion.EscapeForRegex(SaneRadixMark);
			// These match non-decimal part, delimiter, non-decimal part, delimiter, and the rest in case outer list skips this optional format for efficiency. Some of the groups might not match at all. Underscanning is not OK, Overscanning is OK.
			PatternMSF = new Regex(Strings.IFormat(@"^(?<m>[0-9]*){0}(?<s>[0-5][0-9]){1}(?<f>[0-9]*)$", esep, erad));
			PatternHMorMS = new Regex(Strings.IFormat(@"^(?<f1>[0-9]*){0}(?<f2>[0-5][0-9])$", esep, erad));
			PatternHMSF = new Regex(Strings.IFormat(@"^(?<h>[0-9]*){0}(?<m>[0-5][0-9]){0}(?<s>[0-5][0-9])(|{1}(?<f>[0-9]*))$", esep, erad));
			PatternHForSF = new Regex(Strings.IFormat(@"^(?<w>[0-9]+){1}(?<f>[0-9]+)$", esep, erad));
			PatternN = new Regex(GeneralKeyBuilder.I(@"^[0-9]+$"));
			// it says d- in first group because it would match a silly time like 1120:20:00. we reject it simply later by validating
			// number ranges in the interval.
			PatternDHMSF = new Regex(Strings.IFormat(@"^(?<d>[0-9]+){1}(?<h>((|[01])[0-9]|2[0123])){0}(?<m>[0-5][0-9]){0}(?<s>[0-5][0-9])(|{1}(?<f>[0-9]*))$", esep, erad));
			PatternDHM = new Regex(Strings.IFormat(@"^(?<d>[0-9]+){1}(?<h>((|[01])[0-9]|2[0123])){0}(?<m>[0-5][0-9])$", esep, erad));
		}
		/// <summary>
		/// Starts from the sane or plain maximum and steps down one field at a time while ticks
		/// divides evenly by Divisor(index - 1), never going below MinPrecisionIndex.
		/// </summary>
		protected DateTimeFormatterInsertion.FieldIndex CalculateActualPrecisionIndex(long ticks, bool sane = false) {
			DateTimeFormatterInsertion.FieldIndex index = sane ? SaneMaxPrecisionIndex : MaxPrecisionIndex;
			for (; index > MinPrecisionIndex && ticks % Divisor(index - 1) == 0; index--) {
			}
			return index;
		}
		/// <summary>
		/// A MonthSpan starts at Month and may step down to index 0. Any other epsilon is converted
		/// to ticks, starts at HundredNanoseconds, and stops stepping down at Day.
		/// </summary>
		private static DateTimeFormatterInsertion.FieldIndex CalculateMaxPrecisionIndex(object epsilon) {
			if (epsilon is MonthSpan) {
				long mTicks = ((MonthSpan)epsilon).Ticks;
				DateTimeFormatterInsertion.FieldIndex index = DateTimeFormatterInsertion.FieldIndex.Month;
				for (; index > 0 && mTicks % Divisor(index - 1) == 0; index--) {
				}
				return index;
			}
			long ticks;
			if (epsilon == null)
				ticks = 1;
			else if (epsilon is TimeSpan)
				ticks = ((TimeSpan)epsilon).Ticks;
			else
				// an integer giving the number of divisions of a second.
				ticks = TimeSpan.TicksPerSecond / (uint)epsilon;
			DateTimeFormatterInsertion.FieldIndex i = DateTimeFormatterInsertion.FieldIndex.HundredNanoseconds;
			for (; i > DateTimeFormatterInsertion.FieldIndex.Day && ticks % Divisor(i - 1) == 0; i--) {
			}
			return i;
		}
		/// <summary>
		/// Empty or absent groups count as 0; a digit run too long for a long makes long.Parse
		/// throw OverflowException.
		/// </summary>
		private static long ParseMatchedField([Translated]string matched) {
			if (!string.IsNullOrEmpty(matched))
				return long.Parse(matched, CultureInfo.InvariantCulture.NumberFormat);
			return 0;
		}

		/// <summary>
		/// Tries each pattern in turn on the slice str[start, start+len), and the first match
		/// decides the reading. Fractions are rebuilt with "." and parsed invariantly, whatever the
		/// culture's radix.
		/// </summary>
		protected TimeSpan ParseBareSpan(string str, int start, int len, DateTimeFormatterInsertion.FieldIndex rangeIndex, object epsilon) {
			Match m;

			// Minutes:Seconds.Whatever
			m = PatternMSF.Match(str, start, len);
			// With ":" and "." as marks, "2:05.5" gives 2 × 600,000,000 plus 5.5 × 10,000,000 =
			// 1,255,000,000 ticks, rounded to the nearest tick.
			if (m.Success) {
				return new TimeSpan((ParseMatchedField(m.Groups["m"].Value) * TimeSpan.TicksPerMinute) +
						 (long)Math.Round((decimal.Parse(m.Groups["s"].Value + "." + m.Groups["f"].Value, CultureInfo.InvariantCulture.NumberFormat) * TimeSpan.TicksPerSecond)));
			}
			// Something, SS
			// Something, MM
			m = PatternHMorMS.Match(str, start, len);
			if (m.Success) {
				// "1:30" is read as 1 h 30 min for a Day or Hour range and as 1 min 30 s for a
				// Minute or Second range; any other range falls through to the later patterns.
				if (rangeIndex == DateTimeFormatterInsertion.FieldIndex.Day || rangeIndex == DateTimeFormatterInsertion.FieldIndex.Hour)
					return new TimeSpan((ParseMatchedField(m.Groups["f1"].Value) * TimeSpan.TicksPerHour) +
							 (ParseMatchedField(m.Groups["f2"].Value) * TimeSpan.TicksPerMinute));
				if (rangeIndex == DateTimeFormatterInsertion.FieldIndex.Minute || rangeIndex == DateTimeFormatterInsertion.FieldIndex.Second)
					return new TimeSpan((ParseMatchedField(m.Groups["f1"].Value) * TimeSpan.TicksPerMinute) +
						(ParseMatchedField(m.Groups["f2"].Value) * TimeSpan.TicksPerSecond));
			}
			// Hours:Minutes:Seconds.Whatever
			// Hours:Minutes:Seconds
			m = PatternHMSF.Match(str, start, len);
			if (m.Success) {
				string f = m.Groups["s"].Value;
				if (m.Groups["f"].Success)
					f += "." + m.Groups["f"].Value;
				// Unlike PatternMSF, the fractional seconds here are truncated toward zero by the
				// long cast rather than rounded.
				return new TimeSpan((ParseMatchedField(m.Groups["h"].Value) * TimeSpan.TicksPerHour) +
						 (ParseMatchedField(m.Groups["m"].Value) * TimeSpan.TicksPerMinute) +
						 (long)(decimal.Parse(f, CultureInfo.InvariantCulture.NumberFormat) * TimeSpan.TicksPerSecond));
			}

			// DD:HH:MM:SS.something
			// DD:HH:MM:SS
			m = PatternDHMSF.Match(str, start, len);
			if (m.Success) {
				string f = m.Groups["s"].Value;
				if (m.Groups["f"].Success)
					f += "." + m.Groups["f"].Value;
				// "2.03:00:00" gives 2 days and 3 hours; the regex does not limit the day count.
				return new TimeSpan((ParseMatchedField(m.Groups["d"].Value) * TimeSpan.TicksPerDay) +
						 (ParseMatchedField(m.Groups["h"].Value) * TimeSpan.TicksPerHour) +
						 (ParseMatchedField(m.Groups["m"].Value) * TimeSpan.TicksPerMinute) +
						 (long)(decimal.Parse(f, CultureInfo.InvariantCulture.NumberFormat) * TimeSpan.TicksPerSecond));
			}
			m = PatternDHM.Match(str, start, len);
			if (m.Success) {
				return new TimeSpan((ParseMatchedField(m.Groups["d"].Value) * TimeSpan.TicksPerDay) +
						 (ParseMatchedField(m.Groups["h"].Value) * TimeSpan.TicksPerHour) +
						 (ParseMatchedField(m.Groups["m"].Value) * TimeSpan.TicksPerMinute));
			}
			// Hours.Fraction or Seconds.Fraction
			m = PatternHForSF.Match(str, start, len);
			if (m.Success) {
				// "1.5" gives 1.5 s (15,000,000 ticks) for a Minute or Second range and 1.5 h for
				// any other range.
				long unit = (rangeIndex == DateTimeFormatterInsertion.FieldIndex.Minute || rangeIndex == DateTimeFormatterInsertion.FieldIndex.Second) ? TimeSpan.TicksPerSecond : TimeSpan.TicksPerHour;
				return new TimeSpan((long)Math.Round((decimal.Parse(m.Groups["w"].Value + "." + m.Groups["f"].Value, CultureInfo.InvariantCulture.NumberFormat) * unit)));
			}
			m = PatternN.Match(str, start, len);
			if (m.Success) {
				long unit;
				// A whole number is read as days when the epsilon is a TimeSpan of at least one
				// day; otherwise it is read as minutes, seconds or, by default, hours, according
				// to the range index. For example, "90" with a Minute range gives 90 minutes.
				if (epsilon is TimeSpan && ((TimeSpan)epsilon).Ticks >= TimeSpan.TicksPerDay)
					unit = TimeSpan.TicksPerDay;
				else {
					switch (rangeIndex) {
					case DateTimeFormatterInsertion.FieldIndex.Minute:
						unit = TimeSpan.TicksPerMinute;
						break;
					case DateTimeFormatterInsertion.FieldIndex.Second:
						unit = TimeSpan.TicksPerSecond;
						break;
					default:
						unit = TimeSpan.TicksPerHour;
						break;
					}
				}
				return new TimeSpan(long.Parse(str.Substring(start, len), CultureInfo.InvariantCulture.NumberFormat) * unit);
			}
			// Reached when no pattern matches the slice.
			throw new FormatException();
		}
	}
}
