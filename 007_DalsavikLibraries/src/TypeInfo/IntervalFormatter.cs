using System;
using System.Text;
using System.Globalization;
using Dalsavik.Libraries.Translation;
using static Dalsavik.Libraries.Translation.GeneralKeyBuilder;
using FieldIndex = Dalsavik.Libraries.TypeInfo.DateTimeFormatterInsertion.FieldIndex;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// A formatter for time interval values, laying them out as a day count and h:m:s.f fields
	/// starting at a range field chosen from the limits of the interval type.
	/// </summary>
	internal class IntervalFormatter : DateTimeOrIntervalFormatter {

		/// <summary>
		/// This specifies the fields to use in output. This format is used without regard
		/// for the overall epsilon (e.g. milliseconds will always be shown as 00:00:00.0NNNNNNN even though an overall
		/// epsilon may be milliseconds where the rightmost 0 must not be shown).
		/// </summary>
		protected readonly FieldIndex RangeIndex;
		/// <summary>
		/// Construct an IntervalFormatter for the given culture info. Decide the 'format' and range information
		/// based on the given TypeInfo
		/// </summary>
		/// <param name="tinfo"></param>
		/// <param name="nfi"></param>
		/// <param name="useDaysAsPreferredRangeIndex">When the type's epsilon calls for day-only values, present
		/// them using the day field rather than the h:m:s:f fields.</param>
		public IntervalFormatter(IntervalTypeInfo tinfo, NumberFormatInfo nfi, DateTimeFormatInfo dtfi, bool useDaysAsPreferredRangeIndex): base(tinfo.Epsilon, nfi, dtfi) {
			// The first field shown depends on the larger absolute limit, so e.g. a range under
			// one day starts at hours.
			RangeIndex = CalculateRangeIndex((TimeSpan?)tinfo.NativeMinLimit(typeof(TimeSpan?)), (TimeSpan?)tinfo.NativeMaxLimit(typeof(TimeSpan?)));
			// We generally don't let the self-calibration of CalculateRangeIndex describe how we place out intervals unless they
			// provide more precision than what is needed by the Epsilon. e.g. if we're going to propertly diaplay intervals, and/or
			// the given Epsilon says they need to be seconds and the decision on RangeIndex was minutes, we show them as seconds
			// with the seconds part rounded to 0 when seconds are what is needed.
			if (RangeIndex == FieldIndex.Day && MaxPrecisionIndex > FieldIndex.Day)
				RangeIndex = useDaysAsPreferredRangeIndex ? FieldIndex.Day : (FieldIndex.Day + 1);
			// The minimum precision is kept after the first field so at least one field follows
			// it, unless the first field is also the finest.
			if (MinPrecisionIndex <= RangeIndex)
				MinPrecisionIndex = RangeIndex == MaxPrecisionIndex ? RangeIndex : (RangeIndex + 1);
		}

		/// <summary>
		/// Construct a Formatter for the given style. Not yet implemented.
		/// </summary>
		/// <param name="style"></param>
		public IntervalFormatter(IntervalTypeInfo tinfo, Style.IFacet style)
			: base(tinfo, style) {
			throw new NotImplementedException(GeneralKeyBuilder.I("Style-based date/time/interval formatting is not implemented"));
		}

		private static FieldIndex CalculateRangeIndex(TimeSpan? min, TimeSpan? max) {
			FieldIndex retval = FieldIndex.Day;
			long range_size;
			// Without both limits the range is treated as unbounded and starts at days.
			if (min==null || max==null)
				range_size = long.MaxValue;
			else {
				range_size = Math.Abs(min.Value.Ticks);
				long range_size_b = Math.Abs(max.Value.Ticks);
				if (range_size_b > range_size)
					range_size = range_size_b;
			}
			// The first field is the largest whose unit the range reaches, but never finer than
			// seconds.
			while (retval < FieldIndex.Seconds && range_size < Divisor(retval))
				retval += 1;
			return retval;
		}

		/// <summary>
		/// Generate the digits string and a boolean that identifies if the value is considered negative
		/// (in this case we later insert a '-' and discard the boolean)
		/// </summary>
		/// <returns></returns>
		protected StringBuilder GenerateGroupedDigitsForTimeSpan (FieldIndex rangeIndex, TimeSpan val, out bool neg, bool sane) {
			StringBuilder bld = new StringBuilder();
			// Magnitude is formatted and the sign returned separately; negating TimeSpan.MinValue
			// throws OverflowException.
			if (val < TimeSpan.Zero) {
				neg = true;
				val = -val;
			}
			else
				neg = false;
			long rem = val.Ticks;
			for (FieldIndex highIndex = CalculateActualPrecisionIndex(rem, sane), index = rangeIndex; index <= highIndex; index+=1){
				// Each field takes the whole count of its unit and passes the rest down, so the
				// first field can exceed its usual span, e.g. 30 hours.
				int curval = (int)(rem/Divisor(index));
				rem = (rem % Divisor(index));
				// Later h:m:s fields are zero-padded to two digits; the first field and days are
				// not.
				if (index >= FieldIndex.Hours && index <= FieldIndex.Seconds && index != rangeIndex)
					bld.Append(curval.ToString(I("00")));
				else 
					bld.Append(curval.ToString());
				if (index != highIndex)
					bld.Append(Delimiter(index, sane));
			}
			return bld;
		}
	}
}
