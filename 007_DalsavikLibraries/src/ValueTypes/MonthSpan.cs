using Dalsavik.Libraries.Translation;

// This module is used by both Firebird Server and Client, which are at different severity levels.Make sure the translation severities assigned here are applicable to both projects.

namespace Dalsavik.Libraries.ValueTypes
{
    /// <summary>
    /// Implements a value type that represents a span of integer months.
    /// This class is based on the C# TimeSpan class as best as possible.
    /// </summary>
    /// <remarks>
    /// <para>MonthSpan objects can be initialized as the following:</para>
    /// <para><c>MonthSpan ms=new MonthSpan(10);</c></para>
    /// </remarks>
    [System.Serializable]
    public struct MonthSpan : System.IComparable
    {
        /// <summary>
        /// Number of ticks in one month.
        /// </summary>
        public static readonly int TicksPerMonth = 1;
        /// <summary>
        /// Number of ticks in one year.
        /// </summary>
        public static readonly int TicksPerYear = 12;
        /// <summary>
        /// Read-only property containing the maximum MonthSpan value
        /// </summary>
        public static readonly MonthSpan MaxValue = new MonthSpan(int.MaxValue);
        /// <summary>
        /// Read-only property containing the minimum MonthSpan value
        /// </summary>
        public static readonly MonthSpan MinValue = new MonthSpan(int.MinValue);
        /// <summary>
        /// Read-only property containing zero months
        /// </summary>
        public static readonly MonthSpan Zero = new MonthSpan(0);
        /// <summary>
        /// Integer value field that stores the number of months represented by the MonthSpan object.
        /// </summary>
        private int MonthCount;
        /// <summary>
        /// Constructor that accepts a specified number of months as an integer
        /// </summary>
        /// <param name="months">Integer containing months</param>
        public MonthSpan(int months)
        {
            // Any int is accepted, including int.MinValue and int.MaxValue, so MinValue and
            // MaxValue need no range check here.
            MonthCount = months;
        }

        /// <summary>
        /// Constructor that accepts a specified number of years and months as integers
        /// </summary>
        /// <param name="years">Integer containing years</param>
        /// <param name="months">Integer containing months</param>
        public MonthSpan(int years, int months) {
            // The checked context makes years beyond about 178 million, or a sum past int range,
            // throw OverflowException instead of wrapping. For example, 2 years and 3 months gives
            // 12 * 2 + 3 = 27 months.
            MonthCount = checked(TicksPerYear * years + months);
        }

#pragma warning disable GR0022 // A valuetype with unexpected instance members
        /// <summary>
        /// Read-only property retrieving the number of months represented by the
        /// MonthSpan object
        /// </summary>
        /// <value>
        /// Integer month value containing the value of the MonthCount field
        /// </value>
        public int Ticks => MonthCount;
#pragma warning restore GR0022 // A valuetype with unexpected instance members
        /// <summary>
        /// Read-only property retrieving the year component of the date interval
        /// represented by the value of the MonthCount field
        /// </summary>
        /// <value>
        /// Integer value containing the year component of the MonthSpan interval.
        /// For example, a MonthSpan of 12 months produces a Years value of 1.
        /// </value>
#pragma warning disable GR0022 // A valuetype with unexpected instance members
        public int Years => MonthCount / TicksPerYear;
#pragma warning restore GR0022 // A valuetype with unexpected instance members

        /// <summary>
        /// Read-only property retrieving the month component of the date interval
        /// represented by the value of the MonthCount field
        /// </summary>
        /// <value>
        /// Integer value containing the month component of the MonthSpan interval.  For
        /// example, a MonthSpan of 23 months produces a Months value of 11.
        /// </value>
#pragma warning disable GR0022 // A valuetype with unexpected instance members
        public int Months => MonthCount % TicksPerYear;
#pragma warning restore GR0022 // A valuetype with unexpected instance members

        /// <summary>
        /// Read-only property retrieving the total number of years in the
        /// MonthSpan object, represented as a double-precision value.
        /// </summary>
        /// <value>
        /// Double value containing the total nymber of years represented by the
        /// MonthSpan object. For example, a MonthSpan of 13 months produces a
        /// TotalYears value of 1.08333333.
        /// </value>
#pragma warning disable GR0022 // A valuetype with unexpected instance members
        public double TotalYears => (double)MonthCount / (double)TicksPerYear;
#pragma warning restore GR0022 // A valuetype with unexpected instance members

        /// <summary>
        /// Read-only property retrieving the total number of months in the MonthSpan object,
        /// represented as a double-precision value.
        /// </summary>
        /// <value>
        /// Double value containing the total number of months represented by the
        /// MonthSpan object. For example, a MonthSpan of 13 months produces a
        /// TotalMonths value of 13.
        /// </value>
#pragma warning disable GR0022 // A valuetype with unexpected instance members
        public double TotalMonths => MonthCount;
#pragma warning restore GR0022 // A valuetype with unexpected instance members

        /// <summary>
        /// Adds a specified MonthSpan object to the current MonthSpan instance
        /// </summary>
        /// <param name="ms">MonthSpan object</param>
        /// <returns>The sum of the two MonthSpan values</returns>
        public MonthSpan Add(MonthSpan ms) {
            // This uses the + operator, which adds without a checked context, so a sum past int
            // range wraps around rather than throwing.
            return this + ms;
        }

        /// <summary>
        /// Compares two specified MonthSpans and returns an integer representing
        /// their relative values
        /// </summary>
        /// <param name="l">The first MonthSpan object to compare</param>
        /// <param name="r">The second MonthSpan object to compare</param>
        /// <returns>
        /// Integer value containing a -1 if l is less than r, 0 if l
        /// equals r, or 1 if l is greater than r
        /// </returns>
        public static int Compare(MonthSpan l, MonthSpan r) {
            // Comparison is by the raw month count only, so 12 months and 1 year built through the
            // other constructor compare equal.
            if (l.MonthCount < r.MonthCount) {
                return -1;
            }
            if (l.MonthCount > r.MonthCount) {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Compares a specified MonthSpan with the current MonthSpan instance
        /// and returns an integer representing their relative values
        /// </summary>
        /// <param name="ms">The MonthSpan object to compare</param>
        /// <returns>
        /// Int value containing a -1 if this instance is less than o, 0 if
        /// this instance equals o, or 1 if this instance is greater than o
        /// </returns>
        public int CompareTo(MonthSpan ms) {
            return Compare(this, ms);
        }

        /// <summary>
        /// Compares an object with the current MonthSpan instance and returns
        /// an integer representing their relative values
        /// </summary>
        /// <param name="ms">The object to compare</param>
        /// <returns>
        /// Int value containing a -1 if this instance is less than o, 0 if
        /// this instance equals o, or 1 if this instance is greater than o
        /// </returns>
        public int CompareTo(object ms) {
            // The unboxing cast throws NullReferenceException for null and InvalidCastException
            // for any type other than MonthSpan. IComparable callers such as sorting must only
            // pass MonthSpan values.
            return Compare(this, (MonthSpan)ms);
        }

        /// <summary>
        /// Returns a new MonthSpan object whose value is the absolute value
        /// of the current MonthSpan object
        /// </summary>
        /// <returns>A new MonthSpan object whose value is the absolute value
        /// of the current MonthSpan object</returns>
        public MonthSpan Duration() {
            // Negating MinValue overflows silently in unchecked arithmetic, so the Duration of
            // MinValue is MinValue itself, which is still negative.
            if (MonthCount < 0) {
                return -this;
            }

            return this;
        }

        /// <summary>
        /// Returns a Boolean indicating whether the value of the specified
        /// MonthSpan object is equal to the value of the current MonthSpan
        /// object
        /// </summary>
        /// <param name="ms">The object to compare</param>
        /// <returns>True if the values are identical; false otherwise</returns>
        public bool Equals(MonthSpan ms) {
            return MonthCount == ms.MonthCount;
        }

        /// <summary>
        /// Returns a Boolean indicating whether the value of the specified object
        /// is equal to the value of the current MonthSpan instance
        /// </summary>
        /// <param name="ms">The object to compare</param>
        /// <returns>True if the value of o is equal to value (same value as other),
        /// otherwise false, including when o is null or not a MonthSpan</returns>
        public override bool Equals(object ms) {
            // A null or non-MonthSpan argument returns false, so this Equals can be used with
            // mixed-type collections.
            return ms is MonthSpan && MonthCount == ((MonthSpan)ms).MonthCount;
        }

        /// <summary>
        /// Converts the number of months in the specified Double value to an
        /// equivalent MonthSpan object
        /// </summary>
        /// <param name="months">Double value or object whose months can be
        /// represented by a MonthSpan instance</param>
        /// <returns>A new MonthSpan object representing the same time as the
        /// specified months</returns>
        public static MonthSpan FromMonths(double months) {
            // The cast truncates toward zero, so 2.9 months becomes 2 and -2.9 becomes -2. Any
            // fractional month is dropped.
            return new MonthSpan((int)months);
        }

        /// <summary>
        /// Converts the number of years in the specified Double value to an
        /// equivalent MonthSpan object
        /// </summary>
        /// <param name="years">Double value or object whose years can be
        /// represented by a MonthSpan instance</param>
        /// <returns>A new MonthSpan object that represents the same time as
        /// the specified years</returns>
        public static MonthSpan FromYears(double years) {
            // Years are converted to months before truncation, so 1.5 years becomes 18 months.
            // The conversion to int is checked.
            return new MonthSpan(checked((int)(years * TicksPerYear)));
        }

        /// <summary>
        /// Returns the hash code for the MonthSpan instance
        /// </summary>
        /// <returns>Int value containing the hash code for the MonthSpan
        /// instance</returns>
        public override int GetHashCode() {
            // The month count itself is the hash, so it agrees with Equals, which compares only
            // the month count.
            return MonthCount;
        }

        /// <summary>
        /// Returns the negative equivalent of the current MonthSpan instance
        /// </summary>
        /// <returns>A new MonthSpan object whose value is the negative equivalent
        /// of the current MonthSpan object</returns>
        public MonthSpan Negate() {
            return -this;
        }

        /// <summary>
        /// Parses a string representation of a MonthSpan and converts it to
        /// an equivalent MonthSpan format
        /// </summary>
        /// <param name="s">String containing the MonthSpan to parse: a plus or minus
        /// sign (+ or -). Possible formats include: MonthCountm,
        /// Years(y)Months(m), YearsyMonthsm, or Yearsy (the year(s) are
        /// always required).
        /// For example, Dalsavik.Libraries.ValueTypes.MonthSpan.Parse("10y")
        /// parses 120 months.
        /// For example, Dalsavik.Libraries.ValueTypes.MonthSpan.Parse("-30y11m")
        /// parses -371 months.
        /// For example, Dalsavik.Libraries.ValueTypes.MonthSpan.Parse("1y1m")
        /// parses 13 months.
        /// The year value must be always present and months can not be
        /// greater than 11.
        /// </param>
        /// <returns>A new MonthSpan object</returns>
        /// <exception cref="System.ArgumentNullException">If s is null</exception>
        /// <exception cref="System.OverflowException">If months are greater than
        /// 11;
        /// if the value of MonthSpan is less than MinValue or greater than
        /// MaxValue</exception>
        /// <exception cref="System.FormatException">If s is not in a format
        /// recognized by the Parse method or if s has an invalid character</exception>
        public static MonthSpan Parse(string s) {
            if (s == null) {
                throw new System.ArgumentNullException(GeneralKeyBuilder.I("s"));
            }

            int factor = 1; // Positive = 1; Negative = (-1)
            s = s.Trim(); // Get rid of trailing and leading spaces
            // This indexing runs after Trim, so an empty or all-blank string throws
            // IndexOutOfRangeException here rather than FormatException.
            if (s[0] == '-') {
                factor = -1;
            }

            if (s[0] == '+' || s[0] == '-') {
                s = s.Substring(1);
            }

            // The first unit letter found splits the number from the rest. A divider at index 0,
            // such as "y" or "m" with no digits, falls through to the FormatException below.
            int divider = s.IndexOfAny(new System.Char[] { 'm', 'M', 'y', 'Y' });
            if ((divider > 0)) {
                // uint.Parse rejects any further sign, so "--5y" fails, while the sign stripped
                // above is applied later through factor. The checked cast to int throws for values
                // above int.MaxValue.
                int years = checked((int)uint.Parse(s.Substring(0, divider)));

                // Convert year into months
                if ((s[divider] == 'y') || (s[divider] == 'Y')) {
                    // From here on, "years" holds a month count whenever the unit was y. For
                    // "1y1m" it becomes 12 before the trailing months are added.
                    years = checked(years * TicksPerYear);
                }

                // A string that ends right at the unit letter is a single-unit form. "10y" gives
                // 120 months, and "15m" gives 15 months with no year conversion.
                if (divider == checked(s.Length - 1)) {
                    return new MonthSpan(checked(factor * years));
                }
                if ((s[divider] == 'y') || (s[divider] == 'Y')) {
                    // The digits between the 'y' and the final character are parsed as months, on
                    // the assumption that the final character is the month unit. An empty month
                    // part, as in "1ym", makes uint.Parse throw FormatException.
                    int months = checked((int)uint.Parse(s.Substring(divider + 1, s.Length - divider - 2)));

                    // Months above 11 are rejected as an overflow, not a format error, so "1y12m"
                    // throws OverflowException even though 24 months would be representable.
                    if (months >= 12) {
                        throw new System.OverflowException(KB.K("Month value cannot exceed 11").Translate());
                    }
                    // The trailing unit is only checked after the months are parsed. Forms like
                    // "1y2x" fail inside uint.Parse or reach the FormatException below.
                    if ((s[s.Length - 1] == 'm') || (s[s.Length - 1] == 'M')) {
                        // The sign is applied after the sum, so "-30y11m" gives -(360 + 11) = -371
                        // months, not -360 + 11.
                        return new MonthSpan(checked(factor * (years + months)));
                    }
                }
            }

            throw new System.FormatException(KB.K("MonthSpan value not in proper format").Translate());
        }

        /// <summary>
        /// Returns a new MonthSpan whose value is the difference of the MonthCount
        /// of the current MonthSpan and the specified MonthSpan
        /// </summary>
        /// <param name="ms">MonthSpan object</param>
        /// <returns>A new MonthSpan object whose value is the result of the value
        /// of the current MonthSpan object minus the value of ms</returns>
        public MonthSpan Subtract(MonthSpan ms) {
            return this - ms;
        }

#pragma warning disable GR0022 // A valuetype with unexpected instance members
        /// <summary>
        /// Converts the value of the current MonthSpan instance to its equivalent
        /// string representation
        /// </summary>
        /// <returns>The string representation of the value of the current
        /// MonthSpan instance</returns>
        public override string ToString() {
            // The output always uses the months-only form, for example "27m", which Parse accepts,
            // so ToString and Parse round-trip.
            return MonthCount.ToString() + "m";
        }
#pragma warning restore GR0022 // A valuetype with unexpected instance members

        /// <summary>
        /// Returns a new MonthSpan whose MonthCount is the sum of the MonthCount
        /// of two specified MonthSpan objects
        /// </summary>
        /// <param name="ms1">The first MonthSpan to add</param>
        /// <param name="ms2">The second MonthSpan to add</param>
        /// <returns>A new read-only MonthSpan object whose MonthCount is the sum of
        /// the MonthCounts of ms1 and ms2</returns>
        public static MonthSpan operator +(MonthSpan ms1, MonthSpan ms2) {
            // This addition is unchecked, so a sum past int range wraps around. This differs from
            // the checked two-argument constructor.
            return new MonthSpan(ms1.MonthCount + ms2.MonthCount);
        }

        /// <summary>
        /// Returns a Boolean indicating whether two specified MonthSpan objects
        /// have the same value
        /// </summary>
        /// <param name="ms1">The first MonthSpan to compare</param>
        /// <param name="ms2">The second MonthSpan to compare</param>
        /// <returns>True if the value of ms1 is the same as the value of ms2, false
        /// otherwise</returns>
        public static bool operator ==(MonthSpan ms1, MonthSpan ms2) {
#pragma warning disable GR0032 // Comparison between valuetypes with unexpected instance members
            return ms1.MonthCount == ms2.MonthCount;
#pragma warning restore GR0032 // Comparison between valuetypes with unexpected instance members
        }

        /// <summary>
        /// Returns a Boolean indicating whether the MonthCount of the first specified MonthSpan
        /// is greater than the MonthCount of the second specified MonthSpan
        /// </summary>
        /// <param name="ms1">The first MonthSpan to compare</param>
        /// <param name="ms2">The second MonthSpan to compare</param>
        /// <returns>True if the MonthCount of ms1 is greater than the MonthCount of ms2, false
        /// otherwise</returns>
        public static bool operator >(MonthSpan ms1, MonthSpan ms2) {
#pragma warning disable GR0032 // Comparison between valuetypes with unexpected instance members
            return ms1.MonthCount > ms2.MonthCount;
#pragma warning restore GR0032 // Comparison between valuetypes with unexpected instance members
        }

        /// <summary>
        /// Returns a Boolean indicating whether the MonthCount of the first specified MonthSpan
        /// is greater than or equal to the MonthCount of the second specified MonthSpan
        /// </summary>
        /// <param name="ms1">The first MonthSpan to compare</param>
        /// <param name="ms2">The second MonthSpan to compare</param>
        /// <returns>True if the MonthCount of ms1 is greater than or equal to the MonthCount of ms2, false
        /// otherwise</returns>
        public static bool operator >=(MonthSpan ms1, MonthSpan ms2) {
#pragma warning disable GR0032 // Comparison between valuetypes with unexpected instance members
            return ms1.MonthCount >= ms2.MonthCount;
#pragma warning restore GR0032 // Comparison between valuetypes with unexpected instance members
        }

        /// <summary>
        /// Returns a Boolean indicating whether two specified MonthSpan objects
        /// have the different values
        /// </summary>
        /// <param name="ms1">The first MonthSpan to compare</param>
        /// <param name="ms2">The second MonthSpan to compare</param>
        /// <returns>True if the value of ms1 is different the value of ms2, false
        /// otherwise</returns>
        public static bool operator !=(MonthSpan ms1, MonthSpan ms2) {
#pragma warning disable GR0032 // Comparison between valuetypes with unexpected instance members
            return !(ms1.MonthCount == ms2.MonthCount);
#pragma warning restore GR0032 // Comparison between valuetypes with unexpected instance members
        }

        /// <summary>
        /// Returns a Boolean indicating whether the MonthCount of the first specified MonthSpan
        /// is less than the MonthCount of the second specified MonthSpan
        /// </summary>
        /// <param name="ms1">The first MonthSpan to compare</param>
        /// <param name="ms2">The second MonthSpan to compare</param>
        /// <returns>True if the MonthCount of ms1 is less than the MonthCount of ms2, false
        /// otherwise</returns>
        public static bool operator <(MonthSpan ms1, MonthSpan ms2) {
#pragma warning disable GR0032 // Comparison between valuetypes with unexpected instance members
            return ms1.MonthCount < ms2.MonthCount;
#pragma warning restore GR0032 // Comparison between valuetypes with unexpected instance members
        }

        /// <summary>
        /// Returns a Boolean indicating whether the MonthCount of the first specified MonthSpan
        /// is less than or equal to the MonthCount of the second specified MonthSpan
        /// </summary>
        /// <param name="ms1">The first MonthSpan to compare</param>
        /// <param name="ms2">The second MonthSpan to compare</param>
        /// <returns>True if the MonthCount of ms1 is less than or equal to the MonthCount of ms2, false
        /// otherwise</returns>
        public static bool operator <=(MonthSpan ms1, MonthSpan ms2) {
#pragma warning disable GR0032 // Comparison between valuetypes with unexpected instance members
            return ms1.MonthCount <= ms2.MonthCount;
#pragma warning restore GR0032 // Comparison between valuetypes with unexpected instance members
        }

        /// <summary>
        /// Returns a new MonthSpan whose value is the difference of the MonthCount
        /// of two specified MonthSpan objects
        /// </summary>
        /// <param name="ms1">First MonthSpan object</param>
        /// <param name="ms2">Second MonthSpan object</param>
        /// <returns>A new MonthSpan whose MonthCount is the difference of the
        /// MonthCounts of ms1 and ms2
        /// </returns>
        public static MonthSpan operator -(MonthSpan ms1, MonthSpan ms2) {
            // This subtraction is unchecked and wraps on overflow.
            return new MonthSpan(ms1.MonthCount - ms2.MonthCount);
        }

        /// <summary>
        /// Returns a new MonthSpan whose MonthCount is the negative value of the
        /// specified MonthSpan object
        /// </summary>
        /// <param name="ms1">MonthSpan object</param>
        /// <returns>A new MonthSpan whose MonthCount is the negative value of
        /// ms1</returns>
        public static MonthSpan operator -(MonthSpan ms1) {
#pragma warning disable GR0022 // A valuetype with unexpected instance members
            // This negation is unchecked, so negating MinValue returns MinValue.
            return new MonthSpan(-ms1.MonthCount);
#pragma warning restore GR0022 // A valuetype with unexpected instance members
        }

        /// <summary>
        /// Returns the specified MonthSpan
        /// </summary>
        /// <param name="ms1">Any MonthSpan object</param>
        /// <returns>Result: A new MonthSpan whose MonthCount is the positive value
        /// of the MonthCount of the ms1</returns>
        public static MonthSpan operator +(MonthSpan ms1) {
#pragma warning disable GR0022 // A valuetype with unexpected instance members
            return ms1;
#pragma warning restore GR0022 // A valuetype with unexpected instance members
        }

        /// <summary>
        /// Used to increment various datetimes.
        /// </summary>
        /// <param name="from">The DateTime to which to add</param>
        /// <param name="distance">The MonthSpan to add</param>
        /// <returns>The DateTime that is distance after from</returns>
        public static System.DateTime operator +(System.DateTime from, MonthSpan distance) {
            // DateTime.AddMonths clamps the day to the target month's length, so January 31 plus
            // one month gives the last day of February. Adding a span and then subtracting it may
            // therefore not return the original date.
            return from.AddMonths(distance.MonthCount);
        }

        /// <summary>
        /// Used to decrement various datetimes.
        /// </summary>
        /// <param name="from">The DateTime from which to subtract</param>
        /// <param name="distance">The MonthSpan to remove</param>
        /// <returns>The DateTime that is distance prior to from</returns>
        public static System.DateTime operator -(System.DateTime from, MonthSpan distance) {
            // Negating MinValue wraps back to MinValue, so subtracting MinValue adds int.MinValue
            // months. AddMonths then throws ArgumentOutOfRangeException, since only ±120000 months
            // are allowed.
            return from.AddMonths(-distance.MonthCount);
        }
#pragma warning disable GR0036 // Binary operator with no International equivalent
        /// <summary>
        /// Multiplies a MonthSpan by a Int to get a new MonthSpan. Does not use international multiplication expectations since MonthSpan is not an OldStyleDecimal-based type.
        /// </summary>
        /// <param name="val">The MonthSpan multiplicand</param>
        /// <param name="mult">The Int multiplicator</param>
        /// <returns>The new MonthSpan representing the given time</returns>
        public static MonthSpan operator *(MonthSpan val, int mult) {
            // This multiplication is unchecked and wraps on overflow.
            return new MonthSpan(val.MonthCount * mult);
        }
#pragma warning restore GR0036 // Binary operator with no International equivalent

        /// <summary>
        /// Divides a MonthSpan by a Int to get a new MonthSpan.
        /// </summary>
        /// <param name="val">The MonthSpan dividend</param>
        /// <param name="mult">The Int divisor</param>
        /// <returns>The new MonthSpan representing the given time</returns>
        public static MonthSpan operator /(MonthSpan val, int mult) {
            // Integer division truncates toward zero, so 7 months / 2 gives 3 and -7 / 2 gives -3.
            // A divisor of zero throws DivideByZeroException.
            return new MonthSpan(val.MonthCount / mult);
        }

        /// <summary>
        /// Compute the remainder from dividing a MonthSpan by a Int to get a new MonthSpan.
        /// </summary>
        /// <param name="val">The MonthSpan dividend</param>
        /// <param name="mult">The Int divisor</param>
        /// <returns>The new MonthSpan representing the given time</returns>
        public static MonthSpan operator %(MonthSpan val, int mult) {
            // The remainder takes the sign of the dividend, so -7 months % 2 gives -1. A divisor
            // of zero throws DivideByZeroException.
            return new MonthSpan(val.MonthCount % mult);
        }

        /// <summary>
        /// Return the MonthSpan by which a first date exceeds a second one, or negative if it precedes the second one.
        /// </summary>
        /// <param name="first">The value to subtract FROM.</param>
        /// <param name="second">The value to subtract.</param>
        /// <returns>The difference between them.</returns>
        public static MonthSpan MonthDiff(System.DateTime first, System.DateTime second) {
            // Only year and month take part; day and time are ignored. January 31 and February 1
            // therefore differ by one month, and two dates in the same month differ by zero.
            int Years = first.Year - second.Year;
            int Months = first.Month - second.Month;
            // A negative month difference borrows a year. For example, 2021-03 minus 2020-11 gives
            // years 1 and months -8, which becomes years 0 and months 4, so 4 months in total.
            if (Months < 0) {
                Years -= 1;
                Months += 12;
            }
            return new MonthSpan(Years, Months);
        }
    }
}
