using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// One element of a DateTimeFormatter: formats its field of a DateTime, writes its picture and
	/// the regular expression that reads it back.
	/// </summary>
	public abstract class DateTimeFormatterInsertion {
		/// <summary>
		/// The date/time fields from coarse to fine; the order and values index the divisor table of
		/// DateTimeOrIntervalFormatter and give the fraction digit count as (index - 6).
		/// </summary>
		public enum FieldIndex {
			Century,
			Year,
			Month,
			Day,
			Hour,
			Minute,
			Second,
			HundredMilliseconds,
			TenMilliseconds,
			Milliseconds,
			HundredMicroseconds,
			TenMicroseconds,
			Microseconds,
			HundredNanoseconds,
			Hours = Hour,
			Seconds = Second,
			DateTime = HundredNanoseconds
		}
		/// <summary>
		/// The kind of characters at an edge of an insertion, used to tell adjacent fields apart when parsing.
		/// </summary>
		[Flags]
		public enum CharacterClass {
			None = 0,
			Digit = 1,
			Alphabetic = 2
		}

		protected DateTimeFormatterInsertion() {
		}

		public abstract void AppendFormatted(StringBuilder output, DateTime sourceValue, FieldIndex precision);
		public abstract void AppendPicture(StringBuilder output, FieldIndex precision);
		/// <summary>
		/// The field this insertion shows; HundredNanoseconds for insertions that show no field of their own.
		/// </summary>
		public abstract FieldIndex FormattedIndex { get; }
		public abstract void AppendUnformatRegex(StringBuilder output, ref DateTimeFormatter.MonthNameInsertion namedMonth, ref DateTimeFormatter.AmPmInsertion amPmInsertion);
		public virtual void AppendLaxUnformatRegex(StringBuilder output, ref DateTimeFormatter.MonthNameInsertion namedMonth, ref DateTimeFormatter.AmPmInsertion amPmInsertion) {
			AppendUnformatRegex(output, ref namedMonth, ref amPmInsertion);
		}
		public abstract CharacterClass CalculateEndClass(CharacterClass lookBackClass);
		public abstract CharacterClass CalculateStartClass(CharacterClass lookAheadClass);

		public static string EscapeForRegex(string s) {
			return Regex.Escape(s);
		}
		protected static string EscapeForStringLiteral(string s) {
			return s.Replace("\"", "\"\"");
		}
		protected static CharacterClass Classify(char c) {
			if (char.IsDigit(c))
				return CharacterClass.Digit;
			if (char.IsLetter(c))
				return CharacterClass.Alphabetic;
			return CharacterClass.None;
		}
	}
	/// <summary>
	/// An insertion whose picture is the same text whatever the precision.
	/// </summary>
	public abstract class DateTimeFormatterInsertionWithFixedPicture : DateTimeFormatterInsertion {
		protected DateTimeFormatterInsertionWithFixedPicture(string fixedPicture) {
			FixedPicture = fixedPicture;
		}
		private readonly string FixedPicture;
		public override void AppendPicture(StringBuilder output, FieldIndex precision) {
			output.Append(FixedPicture);
		}
	}
}
