using System.Collections.Generic;

namespace Dalsavik.Libraries.DateParser {
	/// <summary>
	/// A HolidayEncoder is a helper class to allow you to describe a holiday rule in terms of date, month, day in week, and week in year.
	/// The rule is packed into a single int; each setter returns the same instance to allow chaining, and the result converts implicitly to int.
	/// </summary>
	public class HolidayEncoder {
		/// <summary>
		/// Instances come only from the static factories, so each chain starts with every field
		/// zero.
		/// </summary>
		private HolidayEncoder() {
			value = 0;
		}

		/// <summary>
		/// Set the day of the month for a term to a new value and return the instance to allow easy chaining of modifications.
		/// </summary>
		/// <param name="dayInMonth">The day to set</param>
		/// <returns>A reference to the same instance to allow chaining</returns>
		public HolidayEncoder SetDay(int dayInMonth) {
			// dayInMonth must be 1 to 31. The input is not masked, so a larger value would set
			// bits of the month field.
			value = (value & ~dayInMonthMask) | dayInMonth;
			return this;
		}
		/// <summary>
		/// Create a term that specifies the day of the month.
		/// </summary>
		/// <param name="dayInMonth">The day to set</param>
		/// <returns>A reference to a new instance (with nothing else in the term) to allow chaining</returns>
		public static HolidayEncoder Day(int dayInMonth) {
			return new HolidayEncoder().SetDay(dayInMonth);
		}

		/// <summary>
		/// Set the month of the year for a term to a new value and return the instance to allow easy chaining of modifications.
		/// </summary>
		/// <param name="monthInYear">The month to set</param>
		/// <returns>A reference to the same instance to allow chaining</returns>
		public HolidayEncoder SetMonth(int monthInYear) {
			// The month field has 4 bits, so values 1 to 15 fit.
			value = (value & ~monthInYearMask) | (monthInYear << monthInYearShift);
			return this;
		}
		/// <summary>
		/// Create a term that specifies the month of the year.
		/// </summary>
		/// <param name="monthInYear">The month to set</param>
		/// <returns>A reference to a new instance (with nothing else in the term) to allow chaining</returns>
		public static HolidayEncoder Month(int monthInYear) {
			return new HolidayEncoder().SetMonth(monthInYear);
		}

		/// <summary>
		/// Set the day in the week for a term to a new value and return the instance to allow easy chaining of modifications.
		/// </summary>
		/// <param name="dayInWeek">The day in week to set</param>
		/// <returns>A reference to the same instance to allow chaining</returns>
		public HolidayEncoder SetDayInWeek(int dayInWeek) {
			// The day-in-week field has 3 bits, so values 1 to 7 fit. Zero in any field means the
			// field is unspecified.
			value = (value & ~dayInWeekMask) | (dayInWeek << dayInWeekShift);
			return this;
		}
		/// <summary>
		/// Create a term that specifies the day of the week.
		/// </summary>
		/// <param name="dayInWeek">The day in week to set</param>
		/// <returns>A reference to a new instance (with nothing else in the term) to allow chaining</returns>
		public static HolidayEncoder DayInWeek(int dayInWeek) {
			return new HolidayEncoder().SetDayInWeek(dayInWeek);
		}

		/// <summary>
		/// Set the week in the year for a term to a new value and return the instance to allow easy chaining of modifications.
		/// </summary>
		/// <param name="weekInYear">The week in year to set</param>
		/// <returns>A reference to the same instance to allow chaining</returns>
		public HolidayEncoder SetWeekInYear(int weekInYear) {
			// The week field has 7 bits. A negative week is read back from its low 7 bits, with
			// bit 6 taken as the sign.
			value = (value & ~weekInYearMask) | (weekInYear << weekInYearShift);
			return this;
		}
		/// <summary>
		/// Create a term that specifies the week of the year.
		/// </summary>
		/// <param name="weekInYear">The week in year to set</param>
		/// <returns>A reference to a new instance (with nothing else in the term) to allow chaining</returns>
		public static HolidayEncoder WeekInYear(int weekInYear) {
			return new HolidayEncoder().SetWeekInYear(weekInYear);
		}


		public static implicit operator int(HolidayEncoder e) {
			return e.value;
		}

		/// <summary>
		/// Tokens are emitted for week, weekday, day and month in that order. Zero fields produce
		/// no token, so an empty encoder adds nothing.
		/// </summary>
		internal static void AddHolidayTokens(List<Token> output, int encodedValue) {
			if ((encodedValue & weekInYearMask) != 0) {
				var tok = new Token(ParsingControlSet.None, (ParsingControlSet)TokenTypeSet.Day | ParsingControlSet.Week | ParsingControlSet.NonOffset, ParsingControlSet.None, (encodedValue & weekInYearMask) >> weekInYearShift, 0);
				// Bit 6 marks a negative week. For week -2 the field holds 126; OR with the
				// extension gives -2, which is stored as 2 with the Negative flag.
				if ((tok.IntValue & weekInYearSignExtension) != 0) {
					tok.IntValue = -(tok.IntValue | weekInYearSignExtension);
					tok.TokenInfo |= ParsingControlSet.Negative;
				}
				output.Add(tok);
			}
			if ((encodedValue & dayInWeekMask) != 0)
				output.Add(new Token(ParsingControlSet.None, (ParsingControlSet)TokenTypeSet.Weekday, ParsingControlSet.None, (encodedValue & dayInWeekMask) >> dayInWeekShift, 0));
			if ((encodedValue & dayInMonthMask) != 0)
				output.Add(new Token(ParsingControlSet.None, (ParsingControlSet)TokenTypeSet.Day, ParsingControlSet.None, (encodedValue & dayInMonthMask), 0));
			if ((encodedValue & monthInYearMask) != 0)
				output.Add(new Token(ParsingControlSet.None, (ParsingControlSet)TokenTypeSet.Month, ParsingControlSet.None, (encodedValue & monthInYearMask) >> monthInYearShift, 0));
		}

		private int value;

		private const int dayInMonthShift = 0;
		private const int dayInMonthMask = 0x001F;
		private const int monthInYearShift = 5;
		private const int monthInYearMask = 0x01E0;
		private const int dayInWeekShift = 9;
		private const int dayInWeekMask = 0x0E00;
		private const int weekInYearShift = 12;
		private const int weekInYearMask = 0x7F000;
		/// <summary>
		/// This covers bit 6 upward, so field values 64 to 127 read as negative and only 1 to 63 as
		/// positive weeks.
		/// </summary>
		private const int weekInYearSignExtension = unchecked((int)0xFFFFFFC0);
	}
}
