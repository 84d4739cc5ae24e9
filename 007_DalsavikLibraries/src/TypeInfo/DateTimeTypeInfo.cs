using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Text;

using Dalsavik.Libraries.DateParser;
using Dalsavik.Libraries.Style;
using Dalsavik.Libraries.ValueTypes;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// Support for range-based dates constrained so it is a valid/displayable .NET DateTime type.
	/// </summary>
	/// <remarks>
	/// This presumes a 10 megahertz clock driven DateTime value (ticks) and manipulates underlying
	/// numbers in that basis using linear scaling: one overload allows changing the underlying clock rate.
	/// </remarks>
	[Serializable]
	public class DateTimeTypeInfo : OrderedContinuousTypeInfo {
		private const string TypeSpecName = "datetime";
		/// <summary>
		/// -1 means values between grid points are moved down to the grid point below, never up.
		/// </summary>
		private const int ClosestValueDirection = -1;

		public DateTimeTypeInfo(object/*DateTime*/ min, object/*DateTime*/ max, bool allow_null)
			: base(NullTypeInfo.Universe, null, min, max, allow_null) {
		}
		public DateTimeTypeInfo(TimeSpan eps, object/*DateTime*/ min, object/*DateTime*/ max, bool allow_null)
			: base(StaticEpsilonTypes[0], eps,
					DoEpsilonAdjustment(min, eps, 1), DoEpsilonAdjustment(max, eps, -1),
					allow_null) {
		}
		public DateTimeTypeInfo(MonthSpan eps, object/*DateTime*/ min, object/*DateTime*/ max, bool allow_null)
			: base(StaticEpsilonTypes[1], eps,
					DoEpsilonAdjustment(min, eps, 1), DoEpsilonAdjustment(max, eps, -1),
					allow_null) {
		}
		public DateTimeTypeInfo(uint epsInOneSecond, object/*DateTime*/ min, object/*DateTime*/ max, bool allow_null)
			: base(StaticDivisionsType, epsInOneSecond,
					DoEpsilonAdjustment(min, epsInOneSecond, 1), DoEpsilonAdjustment(max, epsInOneSecond, -1),
					allow_null) {
		}
		DateTimeTypeInfo(TypeInfo epsType, object eps, object/*DateTime*/ min, object/*DateTime*/ max, bool allow_null)
			: base(epsType, eps,
					DoEpsilonAdjustment(min, eps, 1), DoEpsilonAdjustment(max, eps, -1),
					allow_null) {
		}
		public static DateTimeTypeInfo New(TypeInfo epsType, object eps, object/*DateTime*/ min, object/*DateTime*/ max, bool allow_null) {
			// Chooses one of the accepted epsilon types for the given type before constructing.
			return new DateTimeTypeInfo(BestEpsilonType(epsType, StaticEpsilonTypes, StaticDivisionsType), eps, min, max, allow_null);
		}

		private static DateTime? Widen(object to_convert) {
			Exception e;
			DateTime? r = TryWiden(to_convert, out e);
			if (e != null)
				throw e;
			return r;
		}
		/// <summary>
		/// The non-throwing form of Widen. Allows only exact matches to our accepted native types.
		/// </summary>
		/// <param name="to_convert"></param>
		/// <param name="ex"></param>
		/// <returns></returns>
		private static DateTime? TryWiden(object to_convert, out Exception ex) {
			// Only DateTime is accepted. Null passes through as null and every other type gives an
			// error, with no conversion attempted.
			ex = null;
			if (to_convert == null)
				return null;
			if (to_convert is DateTime)
				return (DateTime)to_convert;

			ex = ValueTypeError(to_convert, typeof(DateTimeTypeInfo));
			return null;
		}

		#region Overloads that depend on the clock rate of the underlying type representation
		/// <summary>
		/// The epsilon is expressed as a fraction of a second. TimeSpan gives ticks/10^7, reduced,
		/// so one minute gives 600000000/10000000, which reduces to 60/1. A uint N gives 1/N. A
		/// MonthSpan gives its raw month count over 1, which is not in seconds.
		/// </summary>
		protected override void EpsilonToReducedFractionalForm(object eps, out decimal num, out decimal denom) {
			if (eps is TimeSpan) {
				num = (ulong)((TimeSpan)eps).Ticks;
				denom = 10000000;
				ReduceFraction(ref num, ref denom);
			} else if (eps is MonthSpan) {
				num = (ulong)((MonthSpan)eps).Ticks;
				denom = 1;
				// No need for reducing
			} else {
				num = 1;
				denom = (uint)eps;
				// No need for reducing
			}
		}

		// It is guaranteed that num/denom produced from EpsilonToReducedFractionalForm is contained so we just
		// have to produce the simplest epsilon value
		protected override void FractionToEpsilon(decimal num, decimal denom, ref TypeInfo rType, out object result) {
			// When the fraction is 1/k, an epsilon of k divisions per second is the simplest form.
			// The uint cast throws if k does not fit, and then the TimeSpan path is tried.
			if (!(rType is MonthIntervalTypeInfo) && num != 0 && denom % num == 0)
				{
				try {
					rType = StaticDivisionsType;
					result = (uint)(denom / num);
					return;
				}
				catch { }
			}
			// The fraction of a second is rescaled to ticks. For example, 3/2 s: gcd(2, 10^7) = 2,
			// so denom = 1 and num = 3 * 5000000 ticks.
			decimal gcd = rType is MonthIntervalTypeInfo ? 1 : GreatestCommonDivisor(denom, 10000000);
			denom /= gcd;
			try {
				num *= (rType is MonthIntervalTypeInfo ? 1 : 10000000) / gcd;
				if (num % denom == 0) {
					// A MonthIntervalTypeInfo result type means the numerator counts months rather
					// than ticks.
					if (rType is MonthIntervalTypeInfo)
						result = new MonthSpan((int)(num / denom));
					else
						result = new TimeSpan((long)(num / denom));
					return;
				}
			}
			catch { }
			// This is reached when the value is not a whole number of ticks or months, or when the
			// conversions overflow.
			throw new GeneralException(KB.K("Overall epsilon cannot be represented as a native type"));
		}

		protected override bool MixedTypeEpsilonsEqual(TypeInfo epsType1, object eps1, TypeInfo epsType2, object eps2) {
			if (epsType1 is IntervalTypeInfo && epsType2 is IntegralTypeInfo) {
				// A TimeSpan epsilon and a divisions count are equal only when ticks * divisions
				// is exactly one second. Example: 2500000 ticks and 4 divisions.
				return (((TimeSpan)eps1).Ticks * (long)IntegralTypeInfo.AsNativeType(eps2, typeof(long))) == 10000000L;
			} else if (epsType1 is IntegralTypeInfo && epsType2 is IntervalTypeInfo) {
				return (((TimeSpan)eps2).Ticks * (long)IntegralTypeInfo.AsNativeType(eps1, typeof(long))) == 10000000L;
			} else {
				return false;
			}
		}
		/// <summary>
		/// Test if first as an epsilon value is finer/greater or equal to second
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		protected override bool EpsilonFinerOrEqual(object first, object second) {
			// A month epsilon can only be finer than or equal to another month epsilon, and only
			// when that epsilon's month count is a multiple of its own.
			if (first is MonthSpan) {
				if (second is MonthSpan) {
					return ((MonthSpan)second).Ticks % ((MonthSpan)first).Ticks == 0;
				}
				return false;
			}
			if (second is MonthSpan) {
				// A month is treated as at least a day long, so a tick-based epsilon is compared
				// against one day.
				return EpsilonFinerOrEqual(first, new TimeSpan(1, 0, 0, 0));
			}
			return base.EpsilonFinerOrEqual(first, second);
		}
		#endregion

		protected override void EpsilonForIntersection(TypeInfo fType, object first, TypeInfo sType, object second, out TypeInfo rType, out object result) {
			// A month epsilon is kept in an intersection over a tick-based epsilon, because values
			// on a month grid cannot carry a finer time of day.
			if (first is MonthSpan && !(second is MonthSpan)) {
				rType = fType;
				result = first;
			} else if (second is MonthSpan && !(first is MonthSpan)) {
				rType = sType;
				result = second;
			} else {
				base.EpsilonForIntersection(fType, first, sType, second, out rType, out result);
			}
		}

		public override void EpsilonForUnion(TypeInfo fType, object first, TypeInfo sType, object second, out TypeInfo rType, out object result) {
			if (first is MonthSpan && !(second is MonthSpan)) {
				// In a union with a month epsilon, the tick-based epsilon wins when it divides a
				// day. Otherwise the month side is replaced by one day before the base comparison.
				// The type at index 0 is the tick-based interval type.
				if (EpsilonFinerOrEqual(second, new TimeSpan(1, 0, 0, 0))) {
					rType = sType;
					result = second;
					return;
				} else {
					first = new TimeSpan(1, 0, 0, 0);
					fType = StaticEpsilonTypes[0];
				}
			}
			if (second is MonthSpan && !(first is MonthSpan)) {
				if (EpsilonFinerOrEqual(first, new TimeSpan(1, 0, 0, 0))) {
					rType = fType;
					result = first;
					return;
				} else {
					second = new TimeSpan(1, 0, 0, 0);
					sType = StaticEpsilonTypes[0];
				}
			}
			base.EpsilonForUnion(fType, first, sType, second, out rType, out result);
		}

		#region Universe-level operations that depend on the clock rate of the underlying type representation
		protected override ObjectTypeInfo.AcceptedNativeTypeInformation[] AcceptedTypes {
			get {
				return pAcceptedTypes;
			}
		}
		/// <summary>
		/// The accepted-type entry covers every DateTime at one-tick precision, with null allowed.
		/// </summary>
		static readonly ObjectTypeInfo.AcceptedNativeTypeInformation[] pAcceptedTypes = new ObjectTypeInfo.AcceptedNativeTypeInformation[] {
				new ObjectTypeInfo.AcceptedNativeTypeInformation(new DateTimeTypeInfo(new TimeSpan(1), DateTime.MinValue, DateTime.MaxValue, true),
				typeof(DateTime),typeof(DateTime?))};
		public static bool AcceptedNativeType(Type to_test) {
			return AcceptedNativeType(to_test, pAcceptedTypes);
		}

		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}
		public static object AsNativeType(object to_convert, Type convert_to) {
			object w = Widen(to_convert);
			if (w == null) {
				return null;
			}
			if (convert_to == typeof(DateTime) || convert_to == typeof(DateTime?)) {
				return w; // that's all we know how to return!
			}
			throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by DateTimeTypeInfo.AsNativeType"), convert_to));
		}
		public override bool GenericEquals(object first, object second) {
			return Equals(first, second);
		}
		public static bool Equals(object first, object second) {
			first = Widen(first);
			second = Widen(second);
			// Two nulls are equal. A null and a non-null value are never equal.
			if (first == null || second == null) {
				return first == second;
			}
			return ((DateTime)first) == ((DateTime)second);
		}
		public override bool GenericGreaterThan(object first, object second) {
			return GreaterThan(first, second);
		}
		public static bool GreaterThan(object first, object second) {
			first = Widen(first);
			second = Widen(second);
			// Any comparison involving null is false in both directions.
			if (first == null || second == null) {
				return false;
			}
			return ((DateTime)first) > ((DateTime)second);
		}

		private static DateTimeTypeInfo pUniverse;
		public override TypeInfo GenericUniverse {
			get {
				return Universe;
			}
		}
		public static DateTimeTypeInfo Universe {
			get {
				// The lazy singletons are created without locking, so concurrent first use can
				// create more than one instance.
				if (pUniverse == null)
					pUniverse = new DateTimeTypeInfo((object)null, (object)null, true);
				return pUniverse;
			}
		}
		private static DateTimeTypeInfo pNonNullUniverse;
		public static DateTimeTypeInfo NonNullUniverse {
			get {
				if (pNonNullUniverse == null)
					pNonNullUniverse = new DateTimeTypeInfo((object)null, (object)null, false);
				return pNonNullUniverse;
			}
		}

		public override string GenericFormatValue(object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}
		public static string FormatValue(object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}
		public override string GenericFormatValue(object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo);
		}
		public static string FormatValue(object val, CultureInfo cultureInfo) {
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			// A non-DateTime value makes this cast throw. Widen is not applied here.
			return ((DateTime)val).ToString(cultureInfo);
		}

		public override bool IsZero {
			get {
				return false;
			}
		}
		public override object ClosestValueTo(object between_adjacent_values) {
			// Uses the class's own epsilon, rounding down.
			return DoEpsilonAdjustment(between_adjacent_values, Epsilon, ClosestValueDirection);
		}

		// Work in clock ticks, not DateTime implementation ticks

		/// <summary>
		/// A combination of Round and AdjustUp operations: return the closest epsilon down or possibly back to the
		/// original value (direction==0), possibly up or back to the original (direction==1) or down only (direction==-1)
		/// in order to get a predictable value on the same "side" or midpoint for all inputs.
		/// </summary>
		/// <param name="initialValue"></param>
		/// <param name="eps"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		static object DoEpsilonAdjustment(object initialValue, object eps, int direction) {
			// Rounds a value onto the epsilon grid. Month epsilons work on a month count from year
			// zero, TimeSpan epsilons on DateTime ticks, and uint epsilons on ticks scaled by the
			// number of divisions per second.
			initialValue = Widen(initialValue);
			if (initialValue == null)
				return null;
			if (eps == null)
				return initialValue;

			long num, denom, val;
			if (eps is MonthSpan) {
				// The month count is zero-based, so January of year 1 gives 12. Line 340 inverts
				// it: 12 / 12 = year 1, 1 + 12 % 12 = month 1.
				val = ((DateTime)initialValue).Month + 12 * ((DateTime)initialValue).Year - 1;
				num = 1;
				denom = ((MonthSpan)eps).Ticks;
			} else if (eps is TimeSpan) {
				val = ((DateTime)initialValue).Ticks;
				num = 1;
				denom = ((TimeSpan)eps).Ticks;
			} else {
				val = ((DateTime)initialValue).Ticks;
				num = (uint)eps;
				denom = 10000000L;
			}
			// The product is taken in decimal because ticks times a uint divisions count can
			// overflow a long.
			decimal fval = ((decimal)val) * num;
			long remainder = (long)(fval % denom);
			// -1 keeps the remainder in [0, denom), so the result is the grid point at or below
			// the value. 0 rounds to the nearest point, and an exact half goes down. 1 keeps the
			// remainder in (-denom, 0], so the result is at or above the value.
			switch (direction) {
			case -1:
				if (remainder >= denom)
					remainder -= denom;
				else if (remainder < 0)
					remainder += denom;
				break;
			case 0:
				// Example with denom = 10 and remainder = 6: 2*6 > 10, so the remainder becomes -4
				// and the value moves up 4 to the next grid point.
				if (2L * remainder > denom)
					remainder -= denom;
				else if (2L * remainder <= -denom)
					remainder += denom;
				break;
			case 1:
				if (remainder > 0)
					remainder -= denom;
				else if (remainder <= -denom)
					remainder += denom;
				break;
			}
			// Should use the calculation (fval-remainder)*denom/num if num != 1 but we don't allow that to happen.
			val = (long)((fval - remainder) / num);
			if (eps is MonthSpan) {
				// A month-rounded result always falls on day 1 at midnight, and any time of day in
				// the input is dropped.
				return new DateTime((int)(val / 12), 1 + (int)(val % 12), 1);
			}
			return new DateTime(val);
		}

		protected override System.Exception CheckUnconstrainedMembership(object val) {
			// Null membership is decided by the base rules. Any non-null value is only checked for
			// being a DateTime.
			if (val == null)
				return base.CheckMembership(val);

			Exception e;
			TryWiden(val, out e);
			return e;
		}

		/// <summary>
		/// Precondition: to_test is a valid value of MY type+constraints
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		protected override bool CheckMembershipPrecision(object to_test) {
			// Widen(...).Value throws on null, so this depends on the precondition that the value
			// is a non-null member.
			var dtval = Widen(to_test).Value;
			if (Epsilon is TimeSpan) {
				long eps = ((TimeSpan)Epsilon).Ticks;
				// 33333 ticks stands for one thirtieth of a second, which is not a whole number of
				// ticks. Ticks*3 is compared modulo 100000, and an error of up to 1 tick either
				// side is accepted.
				if (eps == 33333L) {
					if (dtval.Ticks % eps == 0L)
						return true;
					eps = 100000L;
					// Example: 33333 ticks * 3 = 99999, which is eps - 1, so it is accepted. 66667
					// * 3 = 200001, which leaves 1 and is also accepted.
					ulong r = (ulong)(dtval.Ticks * 3L) % (ulong)eps;
					return r < 2 || r >= (ulong)(eps - 1);
				}
				return dtval.Ticks % eps == 0L;
			}
			if (Epsilon is uint)
				return (decimal)dtval.Ticks * (uint)Epsilon % 10000000L == 0;
			// For a month epsilon, the value must fall at midnight on day 1, and its zero-based
			// month count must be a multiple of the epsilon's month count.
			return dtval.Ticks % 864000000000L == 0L
				&& dtval.Day == 1
				&& (dtval.Year * 12 + dtval.Month - 1) % ((MonthSpan)Epsilon).Ticks == 0L;
		}

		protected override TypeInfo GenerateCopy(bool allowNull, object min, object max, TypeInfo epsType, object eps) {
			return new DateTimeTypeInfo(epsType, eps, min, max, allowNull);
		}
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			return new DateTimeTypeInfo(epsType, eps, min, max, allowNull);
		}
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			return new DateTimeTypeInfo(epsType, eps, min, max, allowNull);
		}
		protected override TypeInfo GenerateCompatibleIntersectionWithClosestLimits(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			// Both limits are rounded down onto the epsilon grid rather than inward as the public
			// constructors do.
			return new DateTimeTypeInfo(epsType, // already in "right" arithmetic
				eps,
				DoEpsilonAdjustment(min, eps, ClosestValueDirection),
				DoEpsilonAdjustment(max, eps, ClosestValueDirection),
				allowNull);
			// ignore with as base method does.
		}
		protected override string GenericTypeSpecName {
			[return: Dalsavik.Libraries.Translation.Invariant]
			get {
				const string TypeSpecName = "datetime";
				return TypeSpecName;
			}
		}
		protected override TypeInfo UniversalType {
			get {
				return Universe;
			}
		}
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}

		#endregion

		#region Some class definitions for the degenerating cases
		protected class Builder
			: OrderedContinuousTypeInfo.Builder {
			public Builder(TypeInfoBuilder context)
				: base(Universe, context, StaticDivisionsType, StaticEpsilonTypes) {
			}
		}
		protected class BuilderFromValues
					: OrderedContinuousTypeInfo.BuilderFromValues {
			public BuilderFromValues(DateTimeTypeInfo baseType)
						: base(baseType) {
			}
			public override TypeInfo FinishedObject() {
				// A builder that saw no non-null values falls back to the base result.
				if (NonNullIncluded)
					return new DateTimeTypeInfo(EpsilonType, Epsilon, Minimum, Maximum, NullIncluded);
				else
					return base.FinishedObject();
			}
		}

		#endregion

		#region Support for epsilon in ticks
		protected override IntegralTypeInfo DivisionsType {
			get {
				return StaticDivisionsType;
			}
		}
		private static IntegralTypeInfo pStaticDivisionsType;
		private static IntegralTypeInfo StaticDivisionsType {
			get {
				if (pStaticDivisionsType == null)
					pStaticDivisionsType = new IntegralTypeInfo(false, 1, 10000000L);
				return pStaticDivisionsType;
			}
		}
		protected override TypeInfo[] EpsilonTypes {
			get {
				return StaticEpsilonTypes;
			}
		}
		static TypeInfo[] pStaticEpsilonTypes;
		private static TypeInfo[] StaticEpsilonTypes {
			get {
				if (pStaticEpsilonTypes == null) {
					// The index order is relied on elsewhere: [0] is tick-based and [1] is
					// month-based.
					pStaticEpsilonTypes = new TypeInfo[] {  new IntervalTypeInfo(new TimeSpan(1), null, false),     // [0]
                                                                new MonthIntervalTypeInfo(new MonthSpan(1), null, false) // [1]
                                                                                                     };
				}
				return pStaticEpsilonTypes;
			}
		}
		#endregion

		#region TypeFormatter-related methods

		public override TypeFormatter GetTypeFormatter(CultureInfo ci) {
			return new Formatter(this, ci);
		}

		/// <summary>
		/// An entry point to the Formatter that returns a TypeFormatter object
		/// capable of handling the given format
		/// </summary>
		/// <param name="ci"></param>
		/// <param name="formatString"></param>
		/// <returns></returns>
		public TypeFormatter GetTypeFormatter(CultureInfo ci, string formatString) {
			return new Formatter(this, ci, formatString, false);
		}
		public TypeFormatter GetTypeFormatter(CultureInfo ci, bool shortFormat = false, bool noTime = false) {
			return new Formatter(this, ci, GetCultureInfoFormat(shortFormat, noTime), noTime);
		}
		/// <summary>
		/// Patterns always come from the application's instance culture, not from the culture
		/// passed to the caller.
		/// </summary>
		private static string GetCultureInfoFormat(bool shortFormat = false, bool noTime = false) {
			if (noTime) {
				if (!shortFormat) {
					return Application.InstanceFormatCultureInfo.DateTimeFormat.LongDatePattern;
				} else {
					return Application.InstanceFormatCultureInfo.DateTimeFormat.ShortDatePattern;
				}
			} else {
				if (!shortFormat) {
					return Application.InstanceFormatCultureInfo.DateTimeFormat.FullDateTimePattern;
				} else {
					// The short form with time joins the short date and short time patterns with a
					// space.
					return Application.InstanceFormatCultureInfo.DateTimeFormat.ShortDatePattern + " " + Application.InstanceFormatCultureInfo.DateTimeFormat.ShortTimePattern;
				}

			}
		}

		public override TypeFormatter GetTypeFormatter(IStyle options) {
			return new Formatter(this, options);
		}

		public override TypeEditTextHandler GetTypeEditTextHandler(CultureInfo ci) {
			return new Formatter(this, ci);
		}

		public override TypeEditTextHandler GetTypeEditTextHandler(IStyle options) {
			return new Formatter(this, options);
		}

		#endregion Implementation of our class's ability to produce a TypeDefaultAwareInfo instance

		#region Useful Static Instances
		public static readonly DateTimeTypeInfo NullableOneDayEpsilon = new DateTimeTypeInfo(Extensions.TimeSpan.OneDay, null, null, true);
		public static readonly DateTimeTypeInfo NonNullableOneDayEpsilon = new DateTimeTypeInfo(Extensions.TimeSpan.OneDay, null, null, false);
		public static readonly DateTimeTypeInfo NullableHHMMEpsilon = new DateTimeTypeInfo(new TimeSpan(0, 0, 1, 0, 0), null, null, true);
		public static readonly DateTimeTypeInfo NonNullableHHMMEpsilon = new DateTimeTypeInfo(new TimeSpan(0, 0, 1, 0, 0), null, null, false);
		#endregion

		#region TypeFormatter related stuff
		/// <summary>
		/// Makes string from (DateTime)val, and parses back from string. Consults with
		/// CultureInfo instances to determine what is the "proper format" for the current
		/// user, based on province/state, country, or nation.
		/// 
		/// So far there are two styles of formatting a date: long style, and short style.
		/// 
		/// For display we presently give you the long-style format, and for edit we give you
		/// the short-style format.
		/// </summary>
		/// <remarks>
		/// We append time to that; this is what the user sees. It's one character
		/// wider then absolutely necessary/desired (yyyy-dd-mmThh:mm:ss.fffffff). However
		/// to provide the ease of use we desire, removing any parenthesis, removing the
		/// T.
		/// 2008-10-20T16:07:31.6700000 is what the user sees. The user may type a value
		/// back in that has less precision because the T always ends the date portion
		/// regardless of its placement and since anything can precede a T, then its not
		/// not always 100% certain where hours, minutes, seconds, and milliseconds can
		/// follow the T of 2008-10-20-16:13:24. Does 24 mean our value was specified
		/// with a value to the seconds? Or hours? This ambiguity makes asking
		/// for parenthesis obscures and confuses the user. Additionally, we have
		/// JS-friendly dates, so this is an issue for both web-users and windows users.
		///
		/// This version now ends in 2008-10-20T16:13:24.3570000+0600. What is this R thing?
		/// See http://msdn.microsoft.com/en-us/library/az4se3k1.aspx if you'd like to work with
		/// an object to format custom values and maintain fomatting safety when manipulating
		/// DateTime values as well.
		/// </remarks>
		class Formatter
			: DateTimeOrIntervalFormatter,
			TypePictureProvider,
			TypeEditTextHandler // parser, WYSI against .NET really WYSIANYG so does nothing.
		{
			// First define infrastructure to cache actual date/time formatter (which seems to be somewhat
			// time-consuming to create)
			/// <summary>
			/// Since the default EqualityComparer doesn't work for Tuples we'll have to specify one, so it takes
			/// the culture name and format string.
			/// 
			/// Since culture info doesn't see to respond to everything. Notably '.' vs '?' for the tens of thousands.
			/// 
			/// This is true of other editors too. For us to be able to reuse formatters as caches we need a thorough
			/// equality check instead of reference comparisons.
			/// </summary>
			private class ProperCultureComparer : System.Collections.IEqualityComparer {
				/// <summary>
				/// Keys match only for the same CultureInfo instance and the same format string.
				/// The FullDateTimePattern check then also catches a culture instance whose pattern
				/// changed while it was a key.
				/// </summary>
				bool System.Collections.IEqualityComparer.Equals(object x, object y) {
					if (x == null || y == null)
						return x == y;

					var tuple1 = x as Tuple<CultureInfo, string>;
					var tuple2 = y as Tuple<CultureInfo, string>;
					if (tuple1 == null || tuple2 == null)
						return tuple1 == tuple2;
					if (!ReferenceEquals(tuple1.Item1, tuple2.Item1) || tuple1.Item2 != tuple2.Item2)
						return false;

					// Now culture info doesn't always work - ('Enter' on the edit box).
					// So if we got a DateTimeFormatInfo we don't expect to be a NumberInfo'er
					return tuple1.Item1.DateTimeFormat.FullDateTimePattern == tuple2.Item1.DateTimeFormat.FullDateTimePattern;
				}
				int System.Collections.IEqualityComparer.GetHashCode(object obj) {
					// Yes Reference comparison oops GetHashCode
					var tuple = obj as Tuple<CultureInfo, string>;
					if (tuple == null || tuple.Item1.DateTimeFormat == null)
						return obj.GetHashCode();

					// The hash mixes the tuple hash with the pattern and format hashes. A culture
					// instance whose pattern changes after caching will hash differently, so its
					// entry will not be found.
					return tuple.GetHashCode() ^ tuple.Item1.DateTimeFormat.FullDateTimePattern.GetHashCode() ^ tuple.Item2.GetHashCode();
				}
			}
			private static readonly System.Collections.IEqualityComparer cultureComparer = new ProperCultureComparer();
			/// <summary>
			/// An entry in this table takes the form:
			///		cInfo="one instance of CultureInfo",gFormat="some user string"
			///		[
			///			(0)="reference to DateTimeFormatter object for the LONG version of the format",
			///			(1)="reference to DateTimeFormatter object for the SHORT version of the format, property maintained over copies"
			///		]
			/// </summary>
			private static readonly Dalsavik.Libraries.Collections.WeakHashtable CachedCIBasedFormatters = new Dalsavik.Libraries.Collections.WeakHashtable(cultureComparer);
			/// <summary>
			/// An entry in this table is stored in this Dictionary of type Style as:
			///		Style style="some user key",
			///		[
			///			(0)="reference to DateTimeFormatter object for the LONG version of the format",
			///			(1)="reference to DateTimeFormatter object for the SHORT version of the format, property maintained over copies"
			///		]   
			/// </summary>
			private static readonly Dalsavik.Libraries.Collections.WeakHashtable CachedStyleBasedFormatters = new Dalsavik.Libraries.Collections.WeakHashtable();

			class CachedObjects {
				/// <summary>
				/// Instantiate the cached object based on a CultureInfo and picture
                /// </summary>
                /// <remarks>
                /// Careful with all the elements having only weakreferences; the CachedObjects may disappear
                /// the next time collection is done.
                /// </remarks>
				public CachedObjects(CultureInfo ci, string picture) {
					// The culture is also held strongly, so it stays available to every accessor
					// that needs CInfo for as long as this object exists.
					pCInfo = new WeakReference(ci);
					pCInfoHold = ci;
					formatPicture = picture;
				}
				/// <summary>
				/// Instantiate the cached object based on a Style; options are retrieved from the style
				/// prior to construction of objects or immediately.
				/// </summary>
				public CachedObjects(IStyle style) {
					pStyle = new WeakReference(style);
				}
				#region String formatters
				public DateTimeFormatter Formatter {
					get {
						if (pFormatter == null) {
							if (CInfo != null)
								pFormatter = DateTimeFormatter.CreateFromMSFormat(CInfo, formatPicture);
							else
								throw new NotImplementedException();
							// Display and edit formatters are built separately from the same
							// picture, so sanitizing one leaves the other untouched.
							SanitizeForDisplay(pFormatter);
						}
						return pFormatter;
					}
				}
				DateTimeFormatter pFormatter;
				public DateTimeFormatter FormatterForEdit {
					get {
						if (pFormatterForEdit == null) {
							if (CInfo != null)
								pFormatterForEdit = DateTimeFormatter.CreateFromMSFormat(CInfo, formatPicture);
							else
								throw new NotImplementedException();
							SanitizeForEdit(pFormatterForEdit);
						}
						return pFormatterForEdit;
					}
				}
				DateTimeFormatter pFormatterForEdit;
				// follows standard edit rules to generate exact values 
				public Parser HeuristicParser {
					get {
						if (pHeuristicParser == null) {
							Rule[] rules;
							if (CInfo != null)
								rules = Parser.SynthesizeRuleSet(CInfo, Tenses.Present);
							else
								throw new NotImplementedException();
							pHeuristicParser = new Parser(rules, TokenTypeSet.None);
						}
						return pHeuristicParser;
					}
				}
				Parser pHeuristicParser;
				// allows both dynamic and exact dates.
				public Parser HeuristicParserWithMagicWords {
					get {
						if (pHeuristicParserWithMagicWords == null) {
							Rule[] rules;
							if (CInfo != null)
								rules = Parser.SynthesizeRuleSet(CInfo, Tenses.Present);
							else
								throw new NotImplementedException();
							Rule[] rules2;
							// This next statement segment incorporates the magic word heuristics with the directed search
							// by extending the known synthesized rules from Parser with the additional magic words.
							var ruleList = new System.Collections.Generic.List<Rule>();
							var rm = new System.Resources.ResourceManager(Dalsavik.Libraries.Translation.GeneralKeyBuilder.I("Dalsavik.Libraries.TranslationResources.DateTimeRules"), System.Reflection.Assembly.GetExecutingAssembly());
							// Extra rules are read from localized resources for this culture, with
							// fallback to parent cultures. With no entries, the plain synthesized
							// rules are used.
							foreach (System.Collections.DictionaryEntry entry in rm.GetResourceSet(CInfo, true, true))
								ruleList.Add(LexedRule.FromText((string)entry.Value));
							if (ruleList.Count > 0) {
								rules2 = new Rule[rules.Length + ruleList.Count];
								rules.CopyTo(rules2, 0);
								ruleList.CopyTo(rules2, rules.Length);
							} else {
								rules2 = rules;
							}
							pHeuristicParserWithMagicWords = new Parser(rules2, TokenTypeSet.None);
						}
						return pHeuristicParserWithMagicWords;
					}
				}
				Parser pHeuristicParserWithMagicWords;
				#endregion String Formatters

				#region Custom unformatter
				public UnformattingParser UnformattingParser {
					get {
						if (pUnformattingParser == null) {
							pUnformattingParser = new UnformattingParser(FormatterForEdit, false, false);
						}
						return pUnformattingParser;
					}
				}
				UnformattingParser pUnformattingParser;
				#endregion
				// The format for DateTime (udsf "yyyyMMddHHmmssFFF")
				private readonly string formatPicture;

				#region Initialization-related data
				// of the format onto either types/constraints/defaults stored in class Definition (the that start with the type/constraints/default and dependent-list)
				// or a style of type IStyle.
				private readonly WeakReference pCInfo;
				private readonly CultureInfo pCInfoHold;
				private CultureInfo CInfo {
					get {
						return (CultureInfo)pCInfo?.Target;
					}
				}
				private readonly WeakReference pStyle;
				private IStyle Style {
					get {
						return (IStyle)pStyle?.Target;
					}
				}
				#endregion

				#region Date and Time separators stored with format
				/// <summary>
				/// Accessor to get the DateTimeFormat.DateSeparator property from CInfo
				/// </summary>
				private string DateDelimiter {
					get {
						if (CInfo != null)
							return CInfo.DateTimeFormat.DateSeparator;
						else
							throw new NotImplementedException();
					}
				}
				/// <summary>
				/// Accessor to get the DateTimeFormat.TimeSeparator property from CInfo
				/// </summary>
				private string TimeDelimiter {
					get {
						if (CInfo != null)
							return CInfo.DateTimeFormat.TimeSeparator;
						else
							throw new NotImplementedException();
					}
				}
				/// <summary>
				/// Accessor to get the NumberFormat.NumberDecimalSeparator property from CInfo
				/// </summary>
				private string RadixMark {
					get {
						if (CInfo != null)
							return CInfo.NumberFormat.NumberDecimalSeparator;
						else
							throw new NotImplementedException();
					}
				}
				#endregion

				#region Format picture optimizer
				private void SanitizeForEdit(DateTimeFormatter fmtr) {
					// Add required punctuation around any of year, month, day, hour, minute, second fields present
					// And replace slashes with CInfo's date delimiter
					int[] indices = new int[8];
					// Every tracked field index starts at -1, meaning absent. The loop stops
					// before TenMilliseconds, so slots from there up are left at 0.
					for (DateTimeFormatterInsertion.FieldIndex i = DateTimeFormatterInsertion.FieldIndex.TenMilliseconds; --i >= 0;)
						indices[(int)i] = -1;
					// Also keep track of the AM/PM index
					int ampmindex = -1;
					// The scan runs backwards, so when a field appears more than once its first
					// occurrence is recorded.
					for (int ii = fmtr.Insertions.Count; --ii >= 0;) {
						DateTimeFormatterInsertion.FieldIndex fi = fmtr.Insertions[ii].FormattedIndex;
						if (fmtr.Insertions[ii] is DateTimeFormatter.AmPmInsertion)
							ampmindex = ii;
						if (fi != DateTimeFormatterInsertion.FieldIndex.HundredNanoseconds)
							indices[(int)fi] = ii;
					}
					// Year we'll assume 4-digits
					if (indices[(int)DateTimeFormatterInsertion.FieldIndex.Year] >= 0)
						fmtr.Insertions[indices[(int)DateTimeFormatterInsertion.FieldIndex.Year]] = new DateTimeFormatter.YearInsertion(4);
					for (DateTimeFormatterInsertion.FieldIndex fi = DateTimeFormatterInsertion.FieldIndex.Year; fi <= DateTimeFormatterInsertion.FieldIndex.HundredMilliseconds; ++fi) {
						if (indices[(int)fi] == -1) {
							// Character at index start (start-1 for Year) should be a literal describing the separator
							// before the inserted field, at start+1 (start for Year), should be another literal which
							// is the default delimiter.
							int start = fi == DateTimeFormatterInsertion.FieldIndex.Year ? 0 : indices[(int)fi - 1] + 1;
							int next = start + 1;
							switch (fi) {
							case DateTimeFormatterInsertion.FieldIndex.Year:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.YearInsertion(4));
								next = start;
								break;
							case DateTimeFormatterInsertion.FieldIndex.Month:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.DelimiterInsertion('/', DateDelimiter));
								fmtr.Insertions.Insert(next, new DateTimeFormatter.MonthInsertion(1));
								break;
							case DateTimeFormatterInsertion.FieldIndex.Day:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.DelimiterInsertion('/', DateDelimiter));
								fmtr.Insertions.Insert(next, new DateTimeFormatter.DayInsertion(1));
								break;
							// We don't expect to create hours unless
							case DateTimeFormatterInsertion.FieldIndex.Hour:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.LiteralInsertion(" "));
								fmtr.Insertions.Insert(next, new DateTimeFormatter.HourInsertion(1, ampmindex >= 0));
								break;
							// Format tells us nothing about optional minutes and seconds, so we'll use 'mm' and 'ss' (2-digits)
							case DateTimeFormatterInsertion.FieldIndex.Minute:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.DelimiterInsertion(':', TimeDelimiter));
								fmtr.Insertions.Insert(next, new DateTimeFormatter.MinuteInsertion(2));
								break;
							case DateTimeFormatterInsertion.FieldIndex.Second:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.DelimiterInsertion(':', TimeDelimiter));
								fmtr.Insertions.Insert(next, new DateTimeFormatter.SecondInsertion(2));
								break;
							case DateTimeFormatterInsertion.FieldIndex.HundredMilliseconds:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.DelimiterInsertion('.', RadixMark));
								fmtr.Insertions.Insert(next, new DateTimeFormatter.FractionInsertion(0, 7));
								break;
							}
							// Everything at or after start shifts by the number of insertions just
							// made: 1 for Year, 2 for the others.
							AdjustIndices(indices, ref ampmindex, start, next - start + 1);
							indices[(int)fi] = next;
						} else if (fi == DateTimeFormatterInsertion.FieldIndex.HundredMilliseconds) {
							// If the default format has a fraction, it still can omit trailing 0's, and we don't want that
							fmtr.Insertions[indices[(int)fi]] = new DateTimeFormatter.FractionInsertion(0, 7);
						}
					}

					// Finally we want to make sure that pufr present, there is at least 1 digit then, then some formats will contain
					// trailing 0's that will be stripped off when the actual value comes along.
					// E.g. "HH:mm:ss" is a possible value even if the default is "HH:mm:ss.fff"
					// The separator ('.' for '.mm', ':' for ':ss') is considered to be part of the
					// optional group, hence FieldIndex+1
					//
					for (DateTimeFormatterInsertion.FieldIndex fi = DateTimeFormatterInsertion.FieldIndex.HundredMilliseconds; fi > DateTimeFormatterInsertion.FieldIndex.Year; --fi) {
						// If the insertions overlap, enclose the whole thing.
						if (indices[(int)fi - 1] < indices[(int)fi]) {
							MakeOptional(fmtr, indices[(int)fi], -1, fi, indices, ref ampmindex);
						} else {
							MakeOptional(fmtr, indices[(int)fi], 1, fi, indices, ref ampmindex);
						}
						// Because hours don't follow the pattern of the other ones, "add one to index" doesn't work, so we have to handle it separately.
						if (fi == DateTimeFormatterInsertion.FieldIndex.Hour && ampmindex >= 0) {
							// If the insertions overlap, enclose the whole thing.
							if (indices[(int)fi - 1] < ampmindex) {
								MakeOptional(fmtr, ampmindex, -1, fi, indices, ref ampmindex);
							} else {
								MakeOptional(fmtr, ampmindex, 1, fi, indices, ref ampmindex);
							}
						}
					}
					// Now guarantee that there is at least one digit: if there is an optional group around the Year, get rid of the conditional input
					if (indices[0] >= 0)
						fmtr.Insertions.RemoveAt(indices[0]);
				}
				/// <summary>
				/// This method should really only be used for formatting intervals. It assumes that we have the full set of Year, Month, Day, Hour, Minute, Second and fractional second fields.
				/// Note that the version of DateTimeFormatter.SanitizeForEdit that takes insertions starting other than at Year or ending other than at HundredNanoseconds is completely
				/// useless at upward-compatible production of the text we want to show (other than by enclosing the entire result in a format like 'yyyy-' which is a botch for a month epsilon).
				/// </summary>
				/// <param name="fmtr">The formatter</param>
				private void SanitizeForDisplay(DateTimeFormatter fmtr) {
					// Add required punctuation around any of year, month, day, hour, minute, second fields present
					// And replace slashes with CInfo's date delimiter
					int[] indices = new int[8];
					for (DateTimeFormatterInsertion.FieldIndex i = DateTimeFormatterInsertion.FieldIndex.TenMilliseconds; --i >= 0;)
						indices[(int)i] = -1;
					// Also keep track of the AM/PM index
					int ampmindex = -1;
					for (int ii = fmtr.Insertions.Count; --ii >= 0;) {
						DateTimeFormatterInsertion.FieldIndex fi = fmtr.Insertions[ii].FormattedIndex;
						if (fmtr.Insertions[ii] is DateTimeFormatter.AmPmInsertion)
							ampmindex = ii;
						if (fi != DateTimeFormatterInsertion.FieldIndex.HundredNanoseconds)
							indices[(int)fi] = ii;
					}
					for (DateTimeFormatterInsertion.FieldIndex fi = DateTimeFormatterInsertion.FieldIndex.Year; fi <= DateTimeFormatterInsertion.FieldIndex.HundredMilliseconds; ++fi) {
						if (indices[(int)fi] == -1) {
							// Character at index start (start-1 for Year) should be a literal describing the separator
							// before the inserted field, at start+1 (start for Year), should be another literal which
							// is the default delimiter.
							int start = fi == DateTimeFormatterInsertion.FieldIndex.Year ? 0 : indices[(int)fi - 1] + 1;
							int next = start + 1;
							switch (fi) {
							case DateTimeFormatterInsertion.FieldIndex.Year:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.YearInsertion(4));
								next = start;
								break;
							case DateTimeFormatterInsertion.FieldIndex.Month:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.DelimiterInsertion('/', DateDelimiter));
								fmtr.Insertions.Insert(next, new DateTimeFormatter.MonthInsertion(1));
								break;
							case DateTimeFormatterInsertion.FieldIndex.Day:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.DelimiterInsertion('/', DateDelimiter));
								fmtr.Insertions.Insert(next, new DateTimeFormatter.DayInsertion(1));
								break;
							// We don't expect to create hours unless
							case DateTimeFormatterInsertion.FieldIndex.Hour:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.LiteralInsertion(" "));
								fmtr.Insertions.Insert(next, new DateTimeFormatter.HourInsertion(1, ampmindex >= 0));
								break;
							// Format tells us nothing about optional minutes and seconds, so we'll use 'mm' and 'ss' (2-digits)
							case DateTimeFormatterInsertion.FieldIndex.Minute:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.DelimiterInsertion(':', TimeDelimiter));
								fmtr.Insertions.Insert(next, new DateTimeFormatter.MinuteInsertion(2));
								break;
							case DateTimeFormatterInsertion.FieldIndex.Second:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.DelimiterInsertion(':', TimeDelimiter));
								fmtr.Insertions.Insert(next, new DateTimeFormatter.SecondInsertion(2));
								break;
							case DateTimeFormatterInsertion.FieldIndex.HundredMilliseconds:
								fmtr.Insertions.Insert(start, new DateTimeFormatter.DelimiterInsertion('.', RadixMark));
								fmtr.Insertions.Insert(next, new DateTimeFormatter.FractionInsertion(0, 7));
								break;
							}
							AdjustIndices(indices, ref ampmindex, start, next - start + 1);
							indices[(int)fi] = next;
						} else if (fi == DateTimeFormatterInsertion.FieldIndex.HundredMilliseconds) {
							// If the default format has a fraction, it still can omit trailing 0's, and we don't want that
							fmtr.Insertions[indices[(int)fi]] = new DateTimeFormatter.FractionInsertion(0, 7);
						}
					}
					// Finally we want to make sure that pufr present, there is at least 1 digit then, then some formats will contain
					// trailing 0's that will be stripped off when the actual value comes along.
					// E.g. "HH:mm:ss" is a possible value even if the default is "HH:mm:ss.fff"
					// The separator ('.' for '.mm', ':' for ':ss') is considered to be part of the
					// optional group, hence FieldIndex+1
					//
					for (DateTimeFormatterInsertion.FieldIndex fi = DateTimeFormatterInsertion.FieldIndex.HundredMilliseconds; fi > DateTimeFormatterInsertion.FieldIndex.Year; --fi) {
						// If the insertions overlap, enclose the whole thing.
						if (indices[(int)fi - 1] < indices[(int)fi]) {
							MakeOptional(fmtr, indices[(int)fi], -1, fi, indices, ref ampmindex);
						} else {
							MakeOptional(fmtr, indices[(int)fi], 1, fi, indices, ref ampmindex);
						}
						// Because hours don't follow the pattern of the other ones, "add one to index" doesn't work, so we have to handle it separately.
						if (fi == DateTimeFormatterInsertion.FieldIndex.Hour && ampmindex >= 0) {
							// If the insertions overlap, enclose the whole thing.
							if (indices[(int)fi - 1] < ampmindex) {
								MakeOptional(fmtr, ampmindex, -1, fi, indices, ref ampmindex);
							} else {
								MakeOptional(fmtr, ampmindex, 1, fi, indices, ref ampmindex);
							}
						}
					}
				}
				/// <summary>
				/// Make a start..close inclusive optional.
				/// </summary>
				/// <param name="fmtr">The formatter</param>
				/// <param name="start">The starting insertion index</param>
				/// <param name="direction">The index of insertion to force closure, -1: search left from start-1 to after an overlapping or first mandatory insertion; 1: search right from start+1 to before an overlapping or first mandatory insertion</param>
				/// <param name="conditionalLimit">The field index below which actual values must occur for the conditional to be included</param>
				/// <param name="indices">Other indices of interest to adjust (but not include in the optional construct)</param>
				/// <param name="otherIndex">Another index of interest (e.g. AM/PM) to adjust</param>
				private static void MakeOptional(DateTimeFormatter fmtr, int start, int direction, DateTimeFormatterInsertion.FieldIndex conditionalLimit, int[] indices, ref int otherIndex) {
					int close;
					if (direction < 0) {
						close = start;
						// Walking left, literals and earlier conditionals are pulled into the
						// group until the first real field is reached.
						for (; --start >= 0; ) {
							DateTimeFormatterInsertion insn = fmtr.Insertions[start];
							if (!(insn is DateTimeFormatter.LiteralInsertion || insn is DateTimeFormatter.ConditionalInsertion))
								break;
						}
						++start;
					} else {
						close = start;
						// Walking right, trailing literals and conditionals are pulled into the
						// group up to the next real field.
						while (++close < fmtr.Insertions.Count) {
							DateTimeFormatterInsertion insn = fmtr.Insertions[close];
							if (!(insn is DateTimeFormatter.LiteralInsertion || insn is DateTimeFormatter.ConditionalInsertion))
								break;
						}
						--close;
					}
					// build the conditional insertions
					DateTimeFormatter.ConditionalInsertion conditional = new DateTimeFormatter.ConditionalInsertion(conditionalLimit);
					for (int i = start; i <= close; ++i)
						conditional.Insertions.Add(fmtr.Insertions[i]);
					// Items are removed from the end backwards, so the remaining positions stay
					// valid, and the slot at start is reused for the conditional.
					for (int i = close; i > start; --i)
						fmtr.Insertions.RemoveAt(i);
					fmtr.Insertions[start] = conditional;
					// Insertions after the group shift left by the number removed, which is close
					// - start.
					AdjustIndices(indices, ref otherIndex, close + 1, start - close);
					// Now we have to check that no other index is inside this new range
					for (int i = indices.Length; --i >= 0;) {
						// Any tracked field now inside the group points at the group itself.
						if (indices[i] > start && indices[i] <= close)
							indices[i] = start;
					}
					if (otherIndex > start && otherIndex <= close)
						otherIndex = start;
				}
				/// <summary>
				/// Every index at or after at moves by adjustment, which can be negative.
				/// </summary>
				private static void AdjustIndices(int[] indices, ref int otherIndex, int at, int adjustment) {
					for (int i = indices.Length; --i >= 0;) {
						if (indices[i] >= at)
							indices[i] += adjustment;
					}
					if (otherIndex >= at)
						otherIndex += adjustment;
				}
				#endregion
			}

			private readonly DateTimeTypeInfo Type;
			private readonly CachedObjects FormatterCachedObjects;

			#region Constructors of the type for some specific behaviours
			/// <summary>
			/// Standard-style constructor.
			/// </summary>
			/// <param name="type"></param>
			/// <param name="ci"></param>
			public Formatter(DateTimeTypeInfo type, CultureInfo ci)
						: base(type.Epsilon, ci.NumberFormat, ci.DateTimeFormat) {
				Type = type;
				FixPrecisions();
				FormatterCachedObjects = GetDateTimeFormatterObjects(ci);
			}
			/// <summary>
			/// make this a DateTime format that will govern formatting and parsing for editing and getting ready for edit.
			/// This version constructs those GENERALIZED behaviours one time per culture info + the given format string.
			/// </summary>
			/// <param name="type"></param>
			/// <param name="ci"></param>
			/// <param name="formatString"></param>
			/// <param name="noTime"></param>
			public Formatter(DateTimeTypeInfo type, CultureInfo ci, string formatString, bool noTime)
				: base(type.Epsilon, ci.NumberFormat, ci.DateTimeFormat) {
				Type = type;
				if (noTime) {
					// A date-only formatter is fixed at day precision, both as its minimum and its
					// maximum.
					MaxPrecisionIndex = MinPrecisionIndex = DateTimeFormatterInsertion.FieldIndex.Day;
				} else {
					FixPrecisions();
				}
				FormatterCachedObjects = GetDateTimeFormatterObjects(ci, formatString);
			}
			/// <summary>
			/// Constructs a DateTime format instance using style options rather than much CInfo. Properties of
			/// the style are used but the style is not stored.
			/// </summary>
			/// <param name="type"></param>
			/// <param name="style"></param>
			public Formatter(DateTimeTypeInfo type, IStyle style)
						: base(type, style.Facets["DateTime.Number"]) {
				Type = type;
				FixPrecisions();
				FormatterCachedObjects = GetDateTimeFormatterObjects(style);
			}

			/// <summary>
			/// Hours were designed only for intervals. We highjack it for wall clock times
			/// </summary>
			private void FixPrecisions() {
				// An hour-only minimum is raised to minutes, so a wall-clock time never shows a
				// bare hour. The maximum is raised if it falls below the new minimum.
				if (MinPrecisionIndex == DateTimeFormatterInsertion.FieldIndex.Hour) {
					MinPrecisionIndex = DateTimeFormatterInsertion.FieldIndex.Minute;
					if (MaxPrecisionIndex < MinPrecisionIndex)
						MaxPrecisionIndex = MinPrecisionIndex;
				}
			}
			#endregion

			/// <summary>
			/// Suspect the CheckElseCreateCachedFormatterRepository, it is returning a partially
			/// constructed output that doesn't exist yet. Include the ".FullDateTimePattern equal"
			/// in the key and hopefullyt it will work.
			/// </summary>
			private static CachedObjects GetDateTimeFormatterObjects(CultureInfo ci, string formatString = "F") {
				var key = new Tuple<CultureInfo, string>(ci, formatString);
				// Keys in this cache are held weakly, so an entry can be lost after a collection
				// and will simply be rebuilt.
				CachedObjects o = (CachedObjects)CachedCIBasedFormatters[key];
				if (o == null)
					CachedCIBasedFormatters[key] = o = new CachedObjects(ci, formatString);
				return o;
			}
			/// <summary>
			/// Store a format entity in a Style
			/// </summary>
			private static CachedObjects GetDateTimeFormatterObjects(IStyle style) {
				CachedObjects o = (CachedObjects)CachedStyleBasedFormatters[style];
				if (o == null)
					CachedStyleBasedFormatters[style] = o = new CachedObjects(style);
				return o;
			}

			public TypeInfo GetTypeInfo() {
				return Type;
			}

			/// <summary>
			/// Return the value converted (as done per the constructor, NP/PA is ignored, the constructor). Does also
			/// return what needs to go to Edit
			/// </summary>
			/// <param name="val"></param>
			/// <returns></returns>
			public string Format(object val) {
				// Null formats as an empty string. FormatForEdit has no such check and throws on
				// null.
				if (val == null)
					return "";

				StringBuilder sb = new StringBuilder();
				FormatterCachedObjects.Formatter.AppendFormatted(sb, (DateTime)val, CalculateActualPrecisionIndex(((DateTime)val).Ticks));
				return sb.ToString();
			}
			#region Implementation of TypeFormatter
			public StringAlignment PreferredAlignment {
				get {
					return StringAlignment.Near;
				}
			}
			private SizingInformation? pSizingInformation;
            /// <summary>
            /// The sample uses two-digit month, day and hour values and a full fractional second,
            /// so the sizing string comes out as wide as possible.
            /// </summary>
            static readonly DateTime sample_date = new DateTime(2014, 9, 24, 23, 59, 59).AddTicks(9999999L);
			public SizingInformation SizingInformation {
				get {
					if (pSizingInformation == null) {
						string s = Format(sample_date); // want a sample sizing string...
						pSizingInformation = new SizingInformation(s, (uint)s.Length, 1);
					}
					return pSizingInformation.Value;
				}
			}
			/// <summary>
			/// The Format for Edit, per the above design is the MSFormat for FormatForEdit.
			/// 
			/// You MAY have depths rendered using StandardValueRecord.FormatValueForEdit. That method
			/// calls this one first, then gets the next TypeInfo value with a non-null value
			/// and formats it using that particular TypeInfo object.
			/// </summary>
			/// <param name="val"></param>
			/// <returns></returns>
			public string FormatForEdit(object val) {
				StringBuilder sb = new StringBuilder();
				// The true argument asks for the edit precision, which may differ from what
				// display uses.
				FormatterCachedObjects.FormatterForEdit.AppendFormatted(sb, (DateTime)val, CalculateActualPrecisionIndex(((DateTime)val).Ticks, true));
				return sb.ToString();
			}
			/// <summary>
			/// The ParseEditText method is expected to interpret any value it is given that bears resemblance to the
			/// FormatForEdit method and generate from that a value of DateTime.
			/// 
			/// If the exact match parser fails, we should retry with the heuristic parsing mechanism.
			/// </summary>
			/// <param name="str"></param>
			/// <returns>(DateTime)[[].</returns>
			public object ParseEditText(string str) {
				// Empty text is rejected here instead of being read as null.
				if (str.Length == 0)
					throw new FormatException();

				DateTime val;
				// The exact edit-format parse is tried first. Its error is kept and thrown only if
				// both heuristic passes also fail.
				var e = FormatterCachedObjects.UnformattingParser.TryUnformat(str, out val);
				if (e == null)
					return val;

				var more = FormatterCachedObjects.HeuristicParser.ParseUsingNowAsDefault(str);
				for (int i = more.Count; --i >= 0;) {
					// Only parses that used the whole input are kept, so trailing unparsed text
					// never gives a value.
					if (more[i].InputIgnoredAfterIndex < str.Length)
						more.RemoveAt(i);
				}
				Parser.PruneNonPreferredResults(more);
				if (more.Count > 0) {
					// All of our intervals' actual values only have the precision specified, all other values
					// are expected to be 0. Because we use the NotYetDefined date/time when trying to parse,
					// we need to convert the parsed value back from infinite-precision into a the precision-
					// limited value that we present in UI.
					return more[0].LocalDateWithoutImpliedLeastSignificantFields;
				}
				// Now try with "magic word" assistance.
				more = FormatterCachedObjects.HeuristicParserWithMagicWords.ParseUsingNowAsDefault(str);
				for (int i = more.Count; --i >= 0;) {
					if (more[i].InputIgnoredAfterIndex < str.Length)
						more.RemoveAt(i);
				}
				Parser.PruneNonPreferredResults(more);
				if (more.Count > 0) {
					// All of our intervals' actual values only have the precision specified, all other values
					// are expected to be 0. Because we use the NotYetDefined date/time when trying to parse,
					// we need to convert the parsed value back from infinite-precision into a the precision-
					// limited value that we present in UI.
					return more[0].LocalDateWithoutImpliedLeastSignificantFields;
				}
				throw e;
			}

			public string Picture {
				get {
					StringBuilder sb = new StringBuilder();
					// The picture comes from the display formatter up to the maximum precision,
					// not from the edit formatter.
					FormatterCachedObjects.Formatter.AppendPicture(sb, MaxPrecisionIndex);
					return sb.ToString();
				}
			}

			#endregion Implementation of TypeFormatter
		}
		#endregion TypeFormatter related stuff
	}
}
