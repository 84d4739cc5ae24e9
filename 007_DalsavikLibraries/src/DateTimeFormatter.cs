namespace Dalsavik.Libraries;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries.TypeInfo;

/// <summary>Helper class to format and unformat dates using a format specifier text string.</summary>
public class DateTimeFormatter : DateTimeFormatterInsertion {
	private DateTimeFormatter() : base() { }

	public static DateTimeFormatter CreateFromMSFormat(CultureInfo ci, string format) {
		DateTimeFormatInfo dtfi = ci.DateTimeFormat;
		if (format.Length == 1) {
			// This format is a single char naming a predefined format; an unknown specifier is rejected.
			switch (format[0]) {
				case 'd':
					format = dtfi.ShortDatePattern;
					break;
				case 'D':
					format = dtfi.LongDatePattern;
					break;
				case 'f':
					format = dtfi.LongDatePattern + " " + dtfi.ShortTimePattern;
					break;
				case 'F':
					format = dtfi.FullDateTimePattern;
					break;
				case 'g':
					format = dtfi.ShortDatePattern + " " + dtfi.ShortTimePattern;
					break;
				case 'G':
					format = dtfi.ShortDatePattern + " " + dtfi.LongTimePattern;
					break;
				case 'R':
				case 'r':
					format = dtfi.RFC1123Pattern;
					break;
				case 's':
					format = dtfi.SortableDateTimePattern;
					break;
				case 'u':
					format = dtfi.UniversalSortableDateTimePattern;
					break;
				case 'U':
					format = dtfi.FullDateTimePattern;
					break;
				case 'Y':
				case 'y':
					format = dtfi.YearMonthPattern;
					break;
				case 't':
					format = dtfi.ShortTimePattern;
					break;
				case 'T':
					format = dtfi.LongTimePattern;
					break;
				case 'M':
				case 'm':
					format = dtfi.MonthDayPattern;
					break;
				case 'O':
				case 'o':
					format = GeneralKeyBuilder.I(@"yyyy-MM-ddTHH:mm:ss.fffffff"); // General format part; except if it is UTC the Z needs to be appended.
					break;
				default:
					throw new FormatException(KB.K("Unknown standard DateTime format specifier").Translate());
			}
		}

		DateTimeFormatter result = new();
		result.FillFromMSCustomFormat(ci, format);
		return result;
	}

	private static readonly char[] specialMSFormatCharacters = [
		'd', 'f', 'F', 'g', 'h', 'H', 'm', 'M', 's', 't', 'y', 'z', ':', '/', '%', '\\', '"', '\'',
	];

	private static readonly char[] specialMSFormatQuotedCharacters = [
		'\\', '"', '\'',
	];

	private void FillFromMSCustomFormat(CultureInfo ci, string format) {
		DateTimeFormatInfo dtfi = ci.DateTimeFormat;
		char quoteChar = ' ';  // Not currently parsing a quoted string, waiting for a quote start
		for (var i = 0; i < format.Length; i += 1)
		{
			// Find the next format specifier.
			int foundMSFormat = format.IndexOfAny(quoteChar == ' ' ? specialMSFormatCharacters : specialMSFormatQuotedCharacters, i);
			if (foundMSFormat < 0) {
				foundMSFormat = format.Length;
			}
			if (foundMSFormat > i) {
				// add this range as a literal
				Insertions.Add(new LiteralInsertion(format.Substring(i, foundMSFormat - i)));
				i = foundMSFormat;
				if (i >= format.Length) {
					break;
				}
			}
			char nextFormat = format[i];
			int inc = 1;
			if (nextFormat == '\\' && i == format.Length - 1) {
				throw new FormatException(KB.K("Backslash at end of format").Translate());
			}
			if (quoteChar != ' ') {
				// copy char as a literal (which is what the .NET Framework 2.0 says a quote will achieve)
				// Backslashes quote the next character but add it as the character itself (from spec through .NET Framework 2.0)
				if (nextFormat == '\\') {
					inc = 2;
					Insertions.Add(new LiteralInsertion(format.Substring(i + 1, 1)));
				}
				else if (nextFormat == quoteChar) {
					quoteChar = ' ';
				}
				else {
					Insertions.Add(new LiteralInsertion(format.Substring(i, 1)));
				}
				i += inc - 1;
				continue;
			}
			int fraccnt = 0;
			switch (nextFormat) {
				case '\\':
					inc = 2;
					break;
				case 'f':
				case 'F':
					// Fractions of a second up to 7 digits are allowed, this limits it to that. 
					// (optimization) check remaining chars, break out as soon as there's no match
					while (i + inc < format.Length && inc < 7 && format[i + inc] == 'f') {
						inc++;
					}
					fraccnt = nextFormat == 'f' ? inc : 0;
					while (i + inc < format.Length && inc < 7 && format[i + inc] == 'F') {
						inc++;
					}
					break;
				case 'm':
					// (optimization) check remaining chars, break out as soon as there's no match
					while (i + inc < format.Length && format[i + inc] == 'm') {
						inc++;
					}
					break;
				case 'M':
					// (optimization) check remaining chars, break out as soon as there's no match
					while (i + inc < format.Length && inc < 4 && format[i + inc] == 'M') {
						inc++;
					}
					break;
				case 'y':
					while (i + inc < format.Length && inc < 4 && format[i + inc] == 'y') {
						inc++;
					}
					if (inc == 3) {
						inc = 2;
					}
					break;
				case '%':
					if (i == format.Length - 1) {
						throw new FormatException(KB.K("Percent sign at end of format").Translate());
					}
					// Quote the next character and add it as a literal.
					inc = 2;
					break;
				case '"':
				case '\'':
					quoteChar = nextFormat;
					break;
				case 'd':
				case 'g':
				case 'h':
				case 'H':
				case 's':
				case 't':
				case 'z':
					// count any number of repeats of the specifier
					while (i + inc < format.Length && format[i + inc] == nextFormat) {
						inc++;
					}
					break;
			}
			switch (nextFormat) {
				case 'd':
					switch (inc) {
						case 1:
						case 2:
							Insertions.Add(new DayInsertion(inc));
							break;
						case 3:
							Insertions.Add(new WeekdayNameInsertion(dtfi.AbbreviatedDayNames, "ddd", dtfi.DayNames));
							break;
						default:
							Insertions.Add(new WeekdayNameInsertion(dtfi.DayNames, "dddd", dtfi.AbbreviatedDayNames));
							break;
					}
					break;
				case 'f':
				case 'F':
					Insertions.Add(new FractionInsertion(fraccnt, inc));
					break;
				case 'h':
					Insertions.Add(new HourInsertion((inc > 1) ? 2 : 1, true));
					break;
				case 'H':
					Insertions.Add(new HourInsertion((inc > 1) ? 2 : 1, false));
					break;
				case 'm':
					Insertions.Add(new MinuteInsertion((inc > 1) ? 2 : 1));
					break;
				case 'M':
					switch (inc) {
						case 1:
						case 2:
							Insertions.Add(new MonthInsertion(inc));
							break;
						case 3:
							Insertions.Add(new MonthNameInsertion(dtfi.AbbreviatedMonthNames, "MMM", dtfi.MonthNames));
							break;
						default:
							Insertions.Add(new MonthNameInsertion(dtfi.MonthNames, "MMMM", dtfi.AbbreviatedMonthNames));
							break;
					}
					break;
				case 's':
					Insertions.Add(new SecondInsertion((inc > 1) ? 2 : 1));
					break;
				case 't':
					var amPmNames = new string[] { dtfi.AMDesignator, dtfi.PMDesignator };
					if (inc == 1) {
						for (var j = amPmNames.Length; --j >= 0;)
                        {
							if (amPmNames[j].Length > 1) {
								amPmNames[j] = amPmNames[j].Substring(0, 1);
							}
						}
					}
					Insertions.Add(new AmPmInsertion(amPmNames, inc == 1 ? "t" : "tt"));
					break;
				case 'y':
					switch (inc) {
						case 1:
						case 2:
							Insertions.Add(new YearInCenturyInsertion(inc));
							break;
						default:
							Insertions.Add(new YearInsertion(inc));
							break;
					}
					break;
				case ':':
					Insertions.Add(new DelimiterInsertion(':', dtfi.TimeSeparator));
					break;
				case '/':
					Insertions.Add(new DelimiterInsertion('/', dtfi.DateSeparator));
					break;
				case '.':
					Insertions.Add(new DelimiterInsertion('.', ci.NumberFormat.NumberDecimalSeparator));
					break;
				case '%':
					// Handle %x; just re-process x and proceed since we added one to i
					FillFromMSCustomFormat(ci, format.Substring(i + 1, 1));
					break;
				case '\\':
					Insertions.Add(new LiteralInsertion(format.Substring(i + 1, 1)));
					break;
				default:
					// all other specifiers are ignored
					break;
			}
			i += inc - 1;
		}
		if (quoteChar != ' ') {
			throw new FormatException(KB.K("Unmatched quoted literals").Translate());
		}
	}

	/// <summary>
	/// Calculate the character classes adjacent to each insertion of the format.
	/// </summary>
	public void SetCharacterClasses() {
		CalculateEndClass(CharacterClass.None);
		CalculateStartClass(CharacterClass.None);
	}

	public List<DateTimeFormatterInsertion> Insertions = new();

	public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
		for (var i = 0; i < Insertions.Count; i++) {
			Insertions[i].AppendFormatted(output, sourceValue, precision);
		}
	}

	public override void AppendPicture(StringBuilder output, FieldIndex precision) {
		for (var i = 0; i < Insertions.Count; i++) {
			Insertions[i].AppendPicture(output, precision);
		}
	}

	public override FieldIndex FormattedIndex => FieldIndex.HundredNanoseconds;

	public override void AppendUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
		for (var i = 0; i < Insertions.Count; i++) {
			Insertions[i].AppendUnformatRegex(output, ref namedMonth, ref amPmInsertion);
		}
	}

	public override void AppendLaxUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
		for (var i = 0; i < Insertions.Count; i++) {
			Insertions[i].AppendLaxUnformatRegex(output, ref namedMonth, ref amPmInsertion);
		}
	}

	public override CharacterClass CalculateEndClass(CharacterClass lookBackClass) {
		for (var i = 0; i < Insertions.Count; i++) {
			lookBackClass = Insertions[i].CalculateEndClass(lookBackClass);
		}
		return lookBackClass;
	}

	public override CharacterClass CalculateStartClass(CharacterClass lookAheadClass) {
		for (var i = Insertions.Count; --i >= 0;) {
			lookAheadClass = Insertions[i].CalculateStartClass(lookAheadClass);
		}
		return lookAheadClass;
	}

	/// <summary>A container for an optional collection of DateTimeFormatterInsertion objects</summary>
	public class ConditionalInsertion : DateTimeFormatter {
		public ConditionalInsertion(FieldIndex minPrecisionNeeded) : base() {
			MinPrecisionNeeded = minPrecisionNeeded;
		}

		public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
			if (precision >= MinPrecisionNeeded) {
				base.AppendFormatted(output, sourceValue, precision);
			}
		}

		public override void AppendPicture(StringBuilder output, FieldIndex precision) {
			if (precision >= MinPrecisionNeeded) {
				base.AppendPicture(output, precision);
			}
		}

		public override void AppendUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			output.Append(GeneralKeyBuilder.I("(?:"));
			base.AppendUnformatRegex(output, ref namedMonth, ref amPmInsertion);
			output.Append(GeneralKeyBuilder.I("|)"));
		}

		public override void AppendLaxUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			output.Append(GeneralKeyBuilder.I("(?:"));
			base.AppendLaxUnformatRegex(output, ref namedMonth, ref amPmInsertion);
			output.Append(GeneralKeyBuilder.I("|)"));
		}

		private readonly FieldIndex MinPrecisionNeeded;
	}

	public class LiteralInsertion : DateTimeFormatterInsertionWithFixedPicture {
		public LiteralInsertion(string s) : base(
			s.Length == 0 ? string.Empty :
			(s.Length == 1) ? string.Concat(GeneralKeyBuilder.I(@"\"), s) : // For a single character, use \ to escape any special-meaning character.
			string.Format(GeneralKeyBuilder.I(@"""{0}"""), EscapeForStringLiteral(s)))  // For string literals, use "" with double-up to escape the 'format' specifications; this helps the character count.
		{
			Text = s;
		}

		public readonly string Text;
		public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
			output.Append(Text);
		}

		public override FieldIndex FormattedIndex => FieldIndex.HundredNanoseconds;

		public override void AppendUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			output.Append(EscapeForRegex(Text));
		}

		public override CharacterClass CalculateEndClass(CharacterClass lookBackClass) {
			return string.IsNullOrEmpty(Text) ? lookBackClass : Classify(Text[Text.Length - 1]);
		}

		public override CharacterClass CalculateStartClass(CharacterClass lookAheadClass) {
			return string.IsNullOrEmpty(Text) ? lookAheadClass : Classify(Text[0]);
		}

	}

	public class DelimiterInsertion : LiteralInsertion {
		public DelimiterInsertion(char delimiter, string s) : base(s) {
			Delimiter = delimiter;
		}

		private readonly char Delimiter;
		public override void AppendPicture(StringBuilder output, FieldIndex precision) {
			output.Append(Delimiter);
		}
	}

	/// <summary>
	/// This is an implementation specific to matching single-digit formatting for Month, Day, Hour with a 2-digit pattern, etc.
	/// Remaining formats (32-bit integer-derived types) are supported as part of that same set of type and formats.
	/// </summary>
	public abstract class MinWidthNumericInsertion : DateTimeFormatterInsertionWithFixedPicture {
		public MinWidthNumericInsertion(int width, char fixedPictureCharacter) : base(string.Empty.PadRight(width, fixedPictureCharacter)) {
			Width = width;
		}

		/// <summary>
		/// Append a value of integer type to the output, zero-padding to some width.
		/// </summary>
		/// <param name="output">The StringBuilder receiving the result.</param>
		/// <param name="val">The value to be written</param>
		protected void AppendInteger(StringBuilder output, int val) {
			string formatwithtype = Width <= 4 ? Formats[Width] : Strings.IFormat(GeneralKeyBuilder.I("{{0:d{0}}}"), Width);
			output.AppendFormat(formatwithtype, val);
		}

		// Match only if we have both enough digits (not known to be variable each time) and can distinguish the number from adjacent digits if the width is variable
		public override void AppendUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			output.AppendFormat(GeneralKeyBuilder.I("(?<{0}>[0-9]{{{1},{2}}})"), UnformatTag, Width, MaxWidth);
		}
		public override void AppendLaxUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			if ((LookBackClass & CharacterClass.Digit) == CharacterClass.Digit) {
				AppendUnformatRegex(output, ref namedMonth, ref amPmInsertion);
			}
			else {
				output.AppendFormat(GeneralKeyBuilder.I("(?<{0}>[0-9]{{1,{1}}})"), UnformatTag, MaxWidth);
			}
		}

		public override CharacterClass CalculateEndClass(CharacterClass lookBackClass) {
			LookBackClass = lookBackClass;
			return Width == 0 ? lookBackClass | CharacterClass.Digit : CharacterClass.Digit;
		}

		public override CharacterClass CalculateStartClass(CharacterClass lookAheadClass) {
			return Width == 0 ? lookAheadClass | CharacterClass.Digit : CharacterClass.Digit;
		}

		protected readonly int Width;
		private CharacterClass LookBackClass;

		private static readonly string[] Formats = [
			null, // not valid as a width for this set of cases (other than being invalid Numeric Format string in another context).
			GeneralKeyBuilder.I(@"{0:d1}"),
			GeneralKeyBuilder.I(@"{0:d2}"),
			GeneralKeyBuilder.I(@"{0:d3}"),
			GeneralKeyBuilder.I(@"{0:d4}")
		];
		// These are the Named backreference Regular Expression match descriptors.
		protected abstract string UnformatTag { get; }
		protected abstract int MaxWidth { get; }
	}

	/// <summary>An implementation specific to the Month format</summary>
	public class MonthInsertion : MinWidthNumericInsertion {
		public MonthInsertion(int width) : base(width, 'M') { }

		public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
			AppendInteger(output, sourceValue.Month);
		}

		public override FieldIndex FormattedIndex => FieldIndex.Month;
		protected override string UnformatTag => GeneralKeyBuilder.I("M");
		protected override int MaxWidth => 2;
	}

	/// <summary>
	/// This Insertion is a family of related (name-only) formats.
	/// NOTE: Trailing empty strings in the array of names are ignored.
	/// </summary>
	public abstract class NameInsertion : DateTimeFormatterInsertionWithFixedPicture {
		public NameInsertion(string[] names, string fixedPicture, string[] alternateNames = null) : base(fixedPicture) {
			Names = names;
			AlternateNames = alternateNames;
			NamesLength = Names.Length;
			while (--NamesLength >= 0 && string.IsNullOrEmpty(Names[NamesLength])) {
				// Drop as many trailing empty names as we can
			}
			NamesLength++;
		}

		public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
			output.Append(Names[GetNameIndex(sourceValue)]);
		}

		public override void AppendUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			// In a Regular Expression matching from a string, we simply find the longest match we can from the named name or the simple name list; case is unimportant when matching
			output.AppendFormat(GeneralKeyBuilder.I("(?<{0}>"), UnformatTag);
			for (var i = NamesLength; --i >= 0;) {
				output.Append(EscapeForRegex(Names[i]));
				if (i > 0) {
					output.Append("|");
				}
			}
			output.Append(")");
		}

		public override void AppendLaxUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			// In a Regular Expression matching from a string, we simply find the longest match we can from the named name or the simple name list; case is unimportant when matching
			output.AppendFormat(GeneralKeyBuilder.I("(?<{0}>"), UnformatTag);
			for (var i = NamesLength; --i >= 0;)
            {
				// Can match anything up to the maximum common part from the short name (in case long name starts with it) and short name (if long name starts with it)
				if (AlternateNames == null || string.Compare(AlternateNames[i], Names[i], true) == 0) {
					output.Append(EscapeForRegex(Names[i]));
				}
				else if (AlternateNames[i].StartsWith(Names[i], true, null)) {
					output.Append(EscapeForRegex(Names[i]));
					for (int j = Names[i].Length; j < AlternateNames[i].Length; j++) {
						output.Append(GeneralKeyBuilder.I("(?:|"));
						output.Append(AlternateNames[i][j]); // Each further character of the longer name is optional
					}
					output.Append(')', AlternateNames[i].Length - Names[i].Length);
				}
				else if (Names[i].StartsWith(AlternateNames[i], true, null)) {
					output.Append(EscapeForRegex(AlternateNames[i]));
					for (int j = AlternateNames[i].Length; j < Names[i].Length; j++) {
						output.Append(GeneralKeyBuilder.I("(?:|"));
						output.Append(Names[i][j]); // Each further character of the longer name is optional
					}
					output.Append(')', Names[i].Length - AlternateNames[i].Length);
				}
				else {
					output.Append(EscapeForRegex(Names[i]));
					output.Append("|"); // Optional match of Short name if a long name failed
					output.Append(EscapeForRegex(AlternateNames[i]));
				}
				if (i > 0) {
					output.Append("|");
				}
			}
			output.Append(")");
		}
		/// <summary>
		/// Return the index of the name that is in 'name' or -1 if it is the name of no known element.
		/// </summary>
		public int GetIndexFromName(string name) {
			// Presumes that the number format is such that matching shortDays as a first and longest match works properly (assuming that short and long don't compare equal before all characters exhausted)
			// Thus no attempt is made to find a shorter match after a longer match fails.
			// This makes the assumption that ambiguities like AIS(hort) and AI(nstr) won't come up; instead we check for exact match and fall back to checking if our text is a prefix of the complete name or vv.
			for (var i = NamesLength; --i >= 0;) {
				if (string.Compare(Names[i], name, true) == 0 || (AlternateNames != null && string.Compare(AlternateNames[i], name, true) == 0)) {
					return i;
				}
			}
			if (AlternateNames != null) {
				// Find a name that prefixes with one of the given ones
				for (var i = NamesLength; --i >= 0;) {
					if (AlternateNames[i].StartsWith(name, true, null) && name.StartsWith(Names[i], true, null) ||
						Names[i].StartsWith(name, true, null) && name.StartsWith(AlternateNames[i], true, null)) {
						return i;
					}
				}
			}
			return -1;
		}
		public override CharacterClass CalculateEndClass(CharacterClass lookBackClass) {
			return CharacterClass.Alphabetic;
		}
		public override CharacterClass CalculateStartClass(CharacterClass lookAheadClass) {
			return CharacterClass.Alphabetic;
		}
		protected abstract int GetNameIndex(DateTime sourceValue);
		private readonly string[] Names;
		private readonly string[] AlternateNames;
		// The number of names, not counting trailing empty ones.
		private readonly int NamesLength;
		// These are the Named backreference Regular Expression match descriptors.
		protected abstract string UnformatTag { get; }
	}

	public class MonthNameInsertion : NameInsertion {
		public MonthNameInsertion(string[] monthNames, [Invariant] string fixedPicture, string[] longNames = null) : base(monthNames, fixedPicture, longNames) { }

		protected override int GetNameIndex(DateTime sourceValue) {
			return sourceValue.Month - 1;
		}

		public override FieldIndex FormattedIndex => FieldIndex.Month;
		public override void AppendUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			base.AppendUnformatRegex(output, ref namedMonth, ref amPmInsertion);
			namedMonth = this;
		}
		public override void AppendLaxUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			base.AppendLaxUnformatRegex(output, ref namedMonth, ref amPmInsertion);
			namedMonth = this;
		}
		protected override string UnformatTag => GeneralKeyBuilder.I("MM"); // Convention: MM is the Month Name, M is the Month number (1-12)
	}

	/// <summary>An implementation specific to the numeric day of the week</summary>
	public class WeekdayInsertion : MinWidthNumericInsertion {
		public WeekdayInsertion(int width) : base(width, 'w') { }
		public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
			AppendInteger(output, (int)sourceValue.DayOfWeek);
		}

		public override FieldIndex FormattedIndex => FieldIndex.HundredNanoseconds;
		protected override string UnformatTag => GeneralKeyBuilder.I("w");
		protected override int MaxWidth => 1;
	}

	/// <summary>
	/// An implementation specific to the WeekdayName formats
	/// </summary>
	public class WeekdayNameInsertion : NameInsertion {
		public WeekdayNameInsertion(string[] weekdayNames, [Invariant] string fixedPicture, string[] longNames = null) : base(weekdayNames, fixedPicture, longNames) { }
		protected override int GetNameIndex(DateTime sourceValue) {
			return (int)sourceValue.DayOfWeek;
		}

		public override FieldIndex FormattedIndex => FieldIndex.HundredNanoseconds;
		protected override string UnformatTag => GeneralKeyBuilder.I("ww");
	}

	/// <summary>An implementation specific to the Day format</summary>
	public class DayInsertion : MinWidthNumericInsertion {
		public DayInsertion(int width) : base(width, 'd') { }
		public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
			AppendInteger(output, sourceValue.Day);
		}

		public override FieldIndex FormattedIndex => FieldIndex.Day;
		protected override string UnformatTag => GeneralKeyBuilder.I("d");
		protected override int MaxWidth => 2;
	}

	/// <summary>An implementation specific to both twelve- and twenty-four hour clock Hour formats</summary>
	public class HourInsertion : MinWidthNumericInsertion {
		public HourInsertion(int width, bool ampm) : base(width, ampm ? 'h' : 'H') { AmPm = ampm; }
		public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
			var x = sourceValue.Hour;
			if (AmPm) {
				if (x == 0) {
					x = 12;
				}
				else if (x > 12) {
					x -= 12;
				}
			}
			AppendInteger(output, x);
		}

		public override FieldIndex FormattedIndex => FieldIndex.Hour;
		protected override string UnformatTag => AmPm ? GeneralKeyBuilder.I("h") : GeneralKeyBuilder.I("H");
		protected override int MaxWidth => 2;
		public bool Prefer12HourClock => AmPm;
		private bool AmPm;
	}

	/// <summary>An implementation specific to the Minute format</summary>
	public class MinuteInsertion : MinWidthNumericInsertion {
		public MinuteInsertion(int width) : base(width, 'm') { }
		public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
			AppendInteger(output, sourceValue.Minute);
		}

		public override FieldIndex FormattedIndex => FieldIndex.Minute;
		protected override string UnformatTag => GeneralKeyBuilder.I("m");
		protected override int MaxWidth => 2;
	}

	/// <summary>An implementation specific to the Second format</summary>
	public class SecondInsertion : MinWidthNumericInsertion {
		public SecondInsertion(int width) : base(width, 's') { }
		public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
			AppendInteger(output, sourceValue.Second);
		}

		public override FieldIndex FormattedIndex => FieldIndex.Second;
		protected override string UnformatTag => GeneralKeyBuilder.I("s");
		protected override int MaxWidth => 2;
	}

	/// <summary>An implementation specific to all Year formats other than yy</summary>
	public class YearInsertion : MinWidthNumericInsertion {
		public YearInsertion(int width) : base(width, 'y') { }
		public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
			AppendInteger(output, sourceValue.Year);
		}

		public override FieldIndex FormattedIndex => FieldIndex.Year;
		protected override string UnformatTag => GeneralKeyBuilder.I("yyyy");
		protected override int MaxWidth => 4;
	}

	/// <summary>An implementation specific to the yy format</summary>
	public class YearInCenturyInsertion : MinWidthNumericInsertion {
		public YearInCenturyInsertion(int width) : base(width, 'y') { }
		public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
			AppendInteger(output, sourceValue.Year % 100);
		}
		public override FieldIndex FormattedIndex => FieldIndex.Year;
		protected override string UnformatTag => GeneralKeyBuilder.I("y");
		protected override int MaxWidth => 2;
	}

	/// <summary>An implementation specific to fractions of a second; as a number in the range 0-.9999999</summary>
	public class FractionInsertion : DateTimeFormatterInsertion {
		/// <summary>
		/// We support only 7-digit fractions
		/// </summary>
		/// <param name="mindigits"></param>
		/// <param name="maxdigits"></param>
		public FractionInsertion(int mindigits, int maxdigits) {
			MinDigits = mindigits;
			MaxDigits = maxdigits <= 7 ? maxdigits : 7;
		}

		public override void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision) {
			int num = (int)precision - 6;
			if (num < MinDigits) {
				num = MinDigits;
			}
			if (num > MaxDigits) {
				num = MaxDigits;
			}
			// milliseconds; date shouldn't have any
			TimeSpan hms = sourceValue - new DateTime(sourceValue.Year, sourceValue.Month, sourceValue.Day, sourceValue.Hour, sourceValue.Minute, sourceValue.Second);
			string fraction = hms.Ticks.ToString(GeneralKeyBuilder.I("0000000")); // i.e. 100-nanoseconds
			output.Append(fraction.Substring(0, num));
		}

		public override void AppendPicture(StringBuilder output, FieldIndex precision) {
			int mins = MinDigits;
			int maxs = MaxDigits;
			int max = (int)precision - 6;
			if (mins > max) {
				mins = max;
			}
			if (maxs > max) {
				maxs = max;
			}
			output.Append(string.Empty.PadRight(mins, 'f').PadRight(maxs, 'F'));
		}

		public override FieldIndex FormattedIndex => FieldIndex.HundredMilliseconds;

		public override void AppendUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			output.AppendFormat(GeneralKeyBuilder.I("(?<f>[0-9]{{{0},{1}}})"), MinDigits, MaxDigits);
		}
		public override void AppendLaxUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			if ((LookAheadClass & CharacterClass.Digit) == CharacterClass.Digit) {
				AppendUnformatRegex(output, ref namedMonth, ref amPmInsertion);
			}
			else {
				output.AppendFormat(GeneralKeyBuilder.I("(?<f>[0-9]*)")); // We'll ignore the extra digits
			}
		}

		public override CharacterClass CalculateEndClass(CharacterClass lookBackClass) {
			return MinDigits == 0 ? lookBackClass | CharacterClass.Digit : CharacterClass.Digit;
		}

		public override CharacterClass CalculateStartClass(CharacterClass lookAheadClass) {
			LookAheadClass = lookAheadClass;
			return MinDigits == 0 ? lookAheadClass | CharacterClass.Digit : CharacterClass.Digit;
		}
		protected int MinDigits;
		protected int MaxDigits;
		private CharacterClass LookAheadClass;
	}

	/// <summary>An implementation specific to the AM/Pm designator</summary>
	public class AmPmInsertion : NameInsertion {
		public AmPmInsertion(string[] amPmNames, [Invariant] string fixedPicture, string[] longNames = null) : base(amPmNames, fixedPicture, longNames) { }
		protected override int GetNameIndex(DateTime sourceValue) {
			return sourceValue.Hour < 12 ? 0 : 1;
		}
		public override FieldIndex FormattedIndex => FieldIndex.HundredNanoseconds;
		public override void AppendUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			base.AppendUnformatRegex(output, ref namedMonth, ref amPmInsertion);
			amPmInsertion = this;
		}
		public override void AppendLaxUnformatRegex(StringBuilder output, ref MonthNameInsertion namedMonth, ref AmPmInsertion amPmInsertion) {
			base.AppendLaxUnformatRegex(output, ref namedMonth, ref amPmInsertion);
			amPmInsertion = this;
		}
		protected override string UnformatTag => GeneralKeyBuilder.I("t");
	}
}
