using System;
using System.Globalization;
using Dalsavik.Libraries.ValueTypes;
using Dalsavik.Libraries.Translation;
using System.Drawing;

namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// This TypeInfo instance describes a MonthSpan type with optional value limits.
	/// Applications wishing to use a restricted precision can use the epsilon argument of some constructors.
	/// </summary>
	/// <remarks>
	/// <para>MonthIntervalTypeInfo implements ICloneable, usually using the ObjectTypeInfo.Clone() method.</para>
	/// </remarks>
	[Serializable]
	public class MonthIntervalTypeInfo : OrderedContinuousTypeInfo, TypeEditTextHandler, TypeFormatter, FormatterProperties {
		/// <summary>
		/// Construct a MonthSpan type that allows nulls and has new limits.
		/// </summary>
		/// <param name="min">The minimum allowed value, NULL indicates the MonthSpan.MinValue may be used.</param>
		/// <param name="max">The maximum allowed value, NULL indicates the MonthSpan.MaxValue may be used.</param>
		/// <param name="allow_null">true if the type is to allow null, or false if null is to be excluded.</param>
		public MonthIntervalTypeInfo(object min, object max, bool allow_null) : base(NullTypeInfo.Universe, null, min, max, allow_null) {
		}
		/// <summary>
		/// Construct a MonthSpan type that allows nulls and has new limits and a non-zero epsilon.
		/// </summary>
		/// <param name="eps">The finest distinction MonthSpan type, must not be null</param>
		/// <param name="min">The minimum allowed value, NULL indicates the MonthSpan.MinValue may be used.</param>
		/// <param name="max">The maximum allowed value, NULL indicates the MonthSpan.MaxValue may be used.</param>
		/// <param name="allow_null">true if the type is to allow null, or false if null is to be excluded.</param>
		public MonthIntervalTypeInfo(MonthSpan eps, object min, object max, bool allow_null)
			: base(StaticEpsilonTypes[0], eps, DoEpsilonAdjustment(min, eps, +1), DoEpsilonAdjustment(max, eps, -1), allow_null) {
		}
		/// <summary>
		/// Construct a MonthSpan type that allows nulls and has new limits and a non-zero epsilon.
		/// </summary>
		/// <param name="epsType">The type of the epsilon value, must not be null</param>
		/// <param name="eps">The finest distinction MonthSpan type, must not be null</param>
		/// <param name="min">The minimum allowed value, NULL indicates the MonthSpan.MinValue may be used.</param>
		/// <param name="max">The maximum allowed value, NULL indicates the MonthSpan.MaxValue may be used.</param>
		/// <param name="allow_null">true if the type is to allow null, or false if null is to be excluded.</param>
		public MonthIntervalTypeInfo(TypeInfo epsType, object eps, object min, object max, bool allow_null)
		   : base(epsType, eps, DoEpsilonAdjustment(min, eps, +1), DoEpsilonAdjustment(max, eps, -1), allow_null) {
		}
		/// <summary>
		/// Given an acceptable value, return a MonthSpan value or null if the input is null.
		/// </summary>
		/// <param name="to_convert">The value to convert.</param>
		/// <returns>A MonthSpan object form of to_convert, or null if to_convert was null.</returns>
		static MonthSpan? Widen(object to_convert) {
			// Widen is the throwing form of TryWiden: null in gives null out, a MonthSpan comes
			// back unchanged, and any other value raises the exception TryWiden built.
			Exception ex;
			MonthSpan? result = TryWiden(to_convert, out ex);
			if (ex != null)
			  throw ex;
			return result;
		}
		/// <summary>
		/// Given any value, return a MonthSpan value or null if the input is null or an exception object with details of the conversion error.
		/// </summary>
		/// <param name="to_convert">The value to convert.</param>
		/// <param name="ex">outputs an exception object describing the error, or null if no error was detected</param>
		static MonthSpan? TryWiden(object to_convert, out Exception ex) {
			// ex must be cleared first so callers can treat a null ex as success, including on the
			// null input path.
			ex = null;
			if (to_convert == null)
				return null;
			
			// To make this more tolerant of non-acceptable inputs, we might want to make this far smarter.
			// For instance string conversions could be supported via MonthSpan.Parse. Although that is a
			// direct or indirect caller of this method, it will never pass in a string
			if (to_convert is MonthSpan)
				return (MonthSpan)to_convert;

			// Only a boxed MonthSpan is accepted here; strings, integers and other spans all fall
			// through to this error.
			ex = ObjectTypeInfo.ValueTypeError(to_convert, typeof(IntervalTypeInfo));
			return null;
		}
		/// <summary>
		/// Take a value for epsilon expressed in MonthSpan units and 
		/// return its value as the fraction eps.Ticks/1.
		/// The fraction is expressed as a numerator (num) and denominator (denom).
		/// </summary>
		/// <param name="eps">epsilon expressed in MonthSpan units</param>
		/// <param name="num">set to the numerator of the reduced fraction</param>
		/// <param name="denom">set to the denominator of the reduced fraction</param>
		protected override void EpsilonToReducedFractionalForm(object eps, out decimal num, out decimal denom) {
			// The epsilon becomes the fraction Ticks/1; a MonthSpan always has a whole number of
			// ticks, so the denominator is always one.
			num = ((MonthSpan)eps).Ticks;
			denom = decimal.One;
		}
		/// <summary>
		/// Convert a fractional notation an epsilon defined to be in MonthSpan units with rule MonthSpan.TicksPerMonth.
		/// </summary>
		/// <param name="num">numerator, must be non-negative.</param>
		/// <param name="denom">denom, must not be zero and <paramref name="num"/> should be a multiple of this</param>
		/// <param name="rType">In/out TypeInfo. If caller passed in DivisionsType, it must return that as its return value as well. If caller passed in null, method may return null to indicate the Division concept is not applicable or may return any valid IntegralTypeInfo being the object type used for Divisions value.</param>
		/// <param name="result">The result as an object that can be checked with this.CheckMembership and converted to native type with this.AsNativeType</param>
		protected override void FractionToEpsilon(decimal num, decimal denom, ref TypeInfo rType, out object result) {
			// Scaling the denominator by TicksPerMonth converts a fraction of ticks into months
			// before the division is checked for an exact result.
			denom *= MonthSpan.TicksPerMonth;
			if (num % denom != decimal.Zero)
				throw new GeneralException(KB.K("Overall epsilon cannot be represented as a native type"));
			// checked makes a quotient beyond the int range throw an OverflowException instead of
			// silently wrapping.
			result = new MonthSpan(checked((int)(num / denom)));
		}
		/// <summary>
		/// Implement test of minimum epsilon semantics. May assume that neither input is null.
		/// </summary>
		/// <param name="first">Any non-null valid epsilon value for this type.</param>
		/// <param name="second">Any non-null valid epsilon value for this type.</param>
		/// <returns>true if the value of <paramref name="first"/> represents an equal or finer precision than the value of <paramref name="second"/></returns>
		protected override bool EpsilonFinerOrEqual(object first, object second) {
			// Special case to avoide division by zero
			if ((MonthSpan)first == MonthSpan.Zero)
				return true;
			// A finer or equal epsilon must divide the coarser one exactly: 3 months is finer than
			// 12 months because 12 % 3 == 0, while 5 months is not.
			return ((MonthSpan)second).Ticks % ((MonthSpan)first).Ticks == 0;
		}
		#region ObjectTypeInfo implementation
		/// <summary>
		/// Defines which objects can be converted to native types using the AsNativeType method.
		/// If an actual class requires the ability to convert to more types there, it can
		/// override this property to return a more extensive set of entries. In the same way,
		/// it can then also override Widen() to add code to convert those other native types
		/// being accepted. NOTE that the IMPLICATION OF THIS IS THAT THE ABILITY TO
		/// CONVERT TO NATIVE TYPES IS MOST READILY DEFINED HERE, ALL OTHER OVERRIDABLE
		/// METHODS NEED NOT BE CHANGED IN THAT CASE.
		/// </summary>
		protected override ObjectTypeInfo.AcceptedNativeTypeInformation[] AcceptedTypes {
			get {
				return pAcceptedTypes;
			}
		}
		/// <summary>
		/// Only MonthSpan and MonthSpan? are listed in pAcceptedTypes, so this returns true just
		/// for those two types.
		/// </summary>
		public static bool AcceptedNativeType(Type to_test) {
			return ObjectTypeInfo.AcceptedNativeType(to_test, pAcceptedTypes);
		}
		/// <summary>
		/// Returns the value passed in converted into type <paramref name="convert_to"/> if value passed in is acceptable for that conversion, otherwise
		/// an exception is thrown.
		/// </summary>
		/// <param name="to_convert">The data whose type is fetched</param>
		/// <param name="convert_to">The type to convert to</param>
		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}
		public static object AsNativeType(object to_convert, Type convert_to) {
			// A null value is returned as null for every target type, before convert_to is
			// checked.
			var r = Widen(to_convert);
			if (r == null)
				return null;
			else if (convert_to == typeof(MonthSpan) || convert_to == typeof(MonthSpan?))
				return r;
			throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by MonthIntervalTypeInfo.AsNativeType"), convert_to));
		}	
		/// <summary>
		/// Returns true if the provided values are equal in this type, and false otherwise.
		/// </summary>
		public override bool GenericEquals(object first, object second) {
			return MonthIntervalTypeInfo.Equals(first, second);
		}
		public static new bool Equals(object first, object second) {
			// Both arguments are widened first, so any value that is not a MonthSpan throws rather
			// than comparing as unequal.
			first = Widen(first);
			second = Widen(second);
			// Two nulls compare equal; a null against a value compares unequal.
			if (first == null || second == null)
				return first == second;
			return (MonthSpan)first == (MonthSpan)second;
		}
		/// <summary>
		/// Returns true if the first value represents a month span that is more than the second month span.
		/// </summary>
		public override bool GenericGreaterThan(object first, object second) {
			return MonthIntervalTypeInfo.GreaterThan(first, second);
		}
		public static new bool GreaterThan(object first, object second) {
			first = Widen(first);
			second = Widen(second);
			// Null is unordered here, so any comparison involving null yields false in both
			// directions.
			if (first == null || second == null)
				return false;
			return (MonthSpan)first > (MonthSpan)second;
		}
		#endregion
		/// <summary>
		/// Return the most general MonthIntervalTypeInfo, ie. a type that has no limits
		/// be compared to any value except null, and contains all monthspan values).
		/// </summary>
		public override TypeInfo GenericUniverse {
			get {
				return Universe;
			}
		}
		/// <summary>
		/// Return the most general MonthIntervalTypeInfo, ie. a type that has no limits
		/// be compared to any value except null, and contains all monthspan values).
		/// </summary>
		public static MonthIntervalTypeInfo Universe {
			get {
				// Lazily built and not locked, so concurrent first calls may each create an
				// instance; the instances are equivalent.
				if (pUniverse == null)
					pUniverse = new MonthIntervalTypeInfo(null, null, true);
				return pUniverse;
			}
		}
		/// <summary>
		/// Returns the most general MonthIntervalTypeInfo which does not accept null, ie. a type that has no limits
		/// be compared to any value and contains all values together with epsilon = monthspan representation epsilon.
		/// </summary>
		public static MonthIntervalTypeInfo NonNullUniverse {
			get {
				if (pNonNullUniverse == null)
					pNonNullUniverse = new MonthIntervalTypeInfo(null, null, false);
				return pNonNullUniverse;
			}
		}
		/// <summary>
		/// Provide format for outputting acceptable values. Uses text representation obtained from default type formatter.
		/// </summary>
		/// <param name="val"> a valid parameter to comparison methods associated with this type.</param>
		public override string GenericFormatValue(object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}
		public static new string FormatValue(object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}
		/// <summary>
		/// Provide format for outputting acceptable values. Uses text representation obtained from default type formatter.
		/// </summary>
		/// <param name="val"> a valid parameter to comparison methods associated with this type.</param>
		/// <param name="cultureInfo">The culture to use for the conversion</param>
		public override string GenericFormatValue(object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo);
		}
		public static new string FormatValue(object val, CultureInfo cultureInfo) {
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			// cultureInfo is ignored for non-null values; MonthSpan's own ToString produces the
			// text.
			return ((MonthSpan)val).ToString();
		}
		/// <summary>
		/// Provides access to an acceptable valid value that is closest to the value passed in.
		/// </summary>
		/// <param name="between_adjacent_values">An object that should be an acceptable value for this type. (use ValueInAcceptableRange to
		/// test this when in doubt)</param>
		/// <returns> The closest acceptable value.</returns>
		public override object ClosestValueTo(object between_adjacent_values) {
			// Direction 0 rounds to the nearest multiple of this type's Epsilon.
			return DoEpsilonAdjustment(between_adjacent_values, Epsilon, 0);
		}

		/// <summary>
		/// Takes the value given and returns it unmodified or rounded to the closest value using the semantics
		/// of the supplied epsilon and the rounding <paramref name="direction"/> (+1, 0 and -1 are permissible).
		/// May throw exceptions for non-acceptable inputs.
		/// </summary>
		/// <param name="initialValue">any acceptable input for that type or null</param>
		/// <param name="eps">any acceptable epsilon input for that type or null</param>
		/// <param name="direction">The direction in which to round: -1 rounds down, 0 rounds to nearest, +1 rounds up to the nearest multiple of epsilon.</param>
		/// <returns>Null if val is null, otherwise a MonthSpan corresponding to the rounded result</returns>
		static object DoEpsilonAdjustment(object initialValue, object eps, int direction) {
			// Both inputs are widened first, so a value or an epsilon that is not a MonthSpan
			// throws here.
			var final = Widen(initialValue);
			var epsConv = Widen(eps);
			if (final == null)
				// Let that remain a null
				return null;
			// A null epsilon means no precision restriction, so the value passes through
			// unrounded.
			if (epsConv == null)
				return final;
			var epsilon = epsConv.Value.Ticks;
			var val = final.Value.Ticks;
			// In C#, % takes the sign of the dividend, so modulo lies in (-epsilon, epsilon); each
			// branch below shifts it by one epsilon to keep the result in the rounding direction.
			var modulo = val % epsilon;
			switch (direction) {
				// Round down. With epsilon 12 and value -5, modulo is -5 and becomes 7, giving
				// -12.
				case -1:
					// Avoid going back over a "boundary", Note that we may also push any values already outside the range further towards extremity
					if (modulo >= epsilon)
						modulo -= epsilon;
					else if (modulo < 0)
						modulo += epsilon;
					break;
				// Round to nearest; an exact half rounds toward positive. With epsilon 12, the
				// values 6 and -6 become 12 and 0.
				case 0:
					// round to nearest boundary, Note that we may also push any values already outside the range further towards extremity
					if (2 * modulo > epsilon)
						modulo -= epsilon;
					else if (2 * modulo <= -epsilon)
						modulo += epsilon;
					break;
				// Round up. With epsilon 12 and value 5, modulo is 5 and becomes -7, giving 12.
				case +1:
					// Avoid going back over a "boundary", Note that we may also push any values already outside the range further towards extremity
					if (modulo > 0)
						modulo -= epsilon;
					else if (modulo <= -epsilon)
						modulo += epsilon;
					break;
			}
			// Dividing by TicksPerMonth converts ticks back to the month count that the MonthSpan
			// constructor expects.
			return new MonthSpan((val - modulo) / MonthSpan.TicksPerMonth);
		}
		/// <summary>
		/// Tests if the argument is acceptable for this type, but only as described by the max/min parameters, and without testing for epsilon validity.
		/// </summary>
		/// <param name="val">The object to test.</param>
		protected override System.Exception CheckUnconstrainedMembership(object val) {
			// Null is judged by the base class, which applies this type's allow-null setting.
			if (val == null)
				return base.CheckMembership(val);
			Exception ex;
			TryWiden(val, out ex);
			return ex;
		}
		/// <summary>
		/// Returns true if the <paramref name="to_test"/> argument is a value with the config object's prescribed precision
		/// (a multiple of the epsilon). This method assumes that Widen(to_test) does not throw and
		/// does not return null.
		/// </summary>
		protected override bool CheckMembershipPrecision(object to_test) {
			// Assumes Epsilon is non-null and non-zero; a zero epsilon would make this modulo
			// divide by zero.
			return Widen(to_test).Value.Ticks % ((MonthSpan)Epsilon).Ticks == 0;
		}
		/// <summary>
		/// Factory argument for DoRestrict to allow complex new types to be constructed without the
		/// framework knowing the details of construction.
		/// </summary>
		protected override TypeInfo GenerateCopy(bool allowNull, object min, object max, TypeInfo epsType, object eps) {
			return new MonthIntervalTypeInfo(epsType, eps, min, max, allowNull);
		}
		/// <summary>
		/// Factory argument for DoIntersect to allow complex new types to be constructed without
		/// the framework knowing the details of construction.
		/// </summary>
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			return new MonthIntervalTypeInfo(epsType, eps, min, max, allowNull);
		}
		/// <summary>
		/// Factory argument for DoUnion to allow complex new types to be constructed without the
		/// framework knowing the details of construction.
		/// </summary>
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			return new MonthIntervalTypeInfo(epsType, eps, min, max, allowNull);
		}
		/// <summary>
		/// Factory argument for DoIntersectionWithClosestLimits to allow complex new types to be constructed without
		/// the framework knowing the details of construction.
		/// </summary>
		protected override TypeInfo GenerateCompatibleIntersectionWithClosestLimits(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			// Unlike the other factories, this one rounds both limits to the nearest multiple of
			// epsilon rather than inward.
			return new MonthIntervalTypeInfo(epsType, eps, DoEpsilonAdjustment(min, eps, 0), DoEpsilonAdjustment(max, eps, 0), allowNull);
		}
		protected override string GenericTypeSpecName {
			[return: Invariant]
			get {
				return MonthIntervalTypeInfo.TypeSpecName;
			}
		}
		/// <summary>
		/// Return the most general type possible
		/// </summary>
		protected override TypeInfo UniversalType {
			get {
				return Universe;
			}
		}
		/// <summary>
		/// Generate a clean TypeInfo.Builder for this specific derived type of OrderedContinuousTypeInfo for ranges of MonthSpan values.
		/// </summary>
		/// <returns>a TypeInfoBuilderFromValues that creates a strict MonthIntervalTypeInfo</returns>
		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}
		protected override object Zero {
			get {
				return MonthSpan.Zero;
			}
		}
		protected override IntegralTypeInfo DivisionsType {
			get {
				return null;
			}
		}

		protected override TypeInfo[] EpsilonTypes {
			get {
				return StaticEpsilonTypes;
			}
		}

		static TypeInfo[] StaticEpsilonTypes {
			get {
				if (pStaticEpsilonTypes == null)
					pStaticEpsilonTypes = new TypeInfo[] { new MonthIntervalTypeInfo((object)new MonthSpan(1), null, false) };
				return pStaticEpsilonTypes;
			}
		}

		/// <summary>
		/// Initially returns this (implements TypeFormatter.GetTypeInfo())
		/// </summary>
		public TypeInfo GetTypeInfo() {
			return this;
		}
		/// <summary>
		/// Implements TypeFormatter.Format().
		/// </summary>
		/// <param name="val">The value to format</param>
		public string Format(object val) {
			if (val == null)
				return "";
			MonthSpan mdt_val = (MonthSpan)val;
			// Year-only output requires a nonzero epsilon that is a whole number of years; a value
			// of 24 months then shows as "2".
			if (mdt_val.Months == 0 && Epsilon != null && ((MonthSpan)Epsilon).Months == 0 && ((MonthSpan)Epsilon).TotalMonths != 0) {
				// When the value and the epsilon are multiples of a year show just the number of years.
				return mdt_val.Years.ToString();
			} else if (Math.Abs(mdt_val.TotalMonths) <= 2 * 12 && MinLimit != null && MaxLimit != null && Math.Abs(((MonthSpan)MinLimit).TotalMonths) <= 2 * 12 && Math.Abs(((MonthSpan)MaxLimit).TotalMonths) <= 2 * 12) {
				// In a two year span, display as just months since it is most readable that way.
				return ((int)mdt_val.TotalMonths).ToString();
			}
			string t = "";
			// The sign is taken off first so that Years and Months below are non-negative, e.g.
			// -14 months becomes "-1y2m".
			if (mdt_val < MonthSpan.Zero) {
				t = "-";
				mdt_val = -mdt_val;
			}
			if (mdt_val.Years > 0)
				t = t + mdt_val.Years.ToString() + "y";
			// The month part is always written, even when zero, so 12 months shows as "1y0m".
			return t + mdt_val.Months.ToString() + "m";
		}
		public System.Drawing.StringAlignment PreferredAlignment {
			get {
				return StringAlignment.Far;
			}
		}
		public SizingInformation SizingInformation {
			get {
				// Computed once per instance and cached; the field is not serialized and is
				// rebuilt on first use after deserializing.
				if (!pSizingInformation.HasValue) {
					string chars = KB.I("0123456789ym");
					uint width;
					if (MinLimit == null || MaxLimit == null)
						// Have no idea, guess at some reasonable maximum
						width = 100;
					else {
						// Width is the longer of the two limits' ToString lengths, which is the
						// longest value the range can produce.
						width = (uint)MinLimit.ToString().Length;
						uint t = (uint)MaxLimit.ToString().Length;
						if (t > width)
							width = t;
					}
					pSizingInformation = new SizingInformation(chars, width, 1);
				}
				return pSizingInformation.Value;
			}
		}
		///<summary>
		/// Provide a representation for prompting an end user to edit the value.
		/// The string must be in a form acceptable for ParseEditText.
		/// </summary>
		public string FormatForEdit(object val) {
			// This reuses the display format, so ParseEditText must accept every form Format can
			// produce.
			return Format(val);
		}
		/// <summary>
		/// Interprets a string and returns a object that is acceptable category for the CheckMembership method.
		/// The <paramref name="str"/> must be in the same form produced by FormatForEdit.
		/// May thrown a GeneralException if the string cannot be interpreted according to this type's rules.
		/// </summary>
		public object ParseEditText(string str) {
			// Bare numbers have no unit; the unit is chosen with the same epsilon-is-whole-years
			// test Format uses, so "2" round-trips as 2 years or as 2 months to match.
			if (str.IndexOfAny(new char[] { 'y', 'Y', 'm', 'M' }) < 0) {
				// Add a y or m suffix according to some guessing
				if (Epsilon != null && ((MonthSpan)Epsilon).Months == 0
				  && ((MonthSpan)Epsilon).TotalMonths != 0)
					str = str + "y";	// Epsilon multiple of a year
				else
					str = str + "m";
			}
			// A null str throws in IndexOfAny before parsing; invalid text fails inside
			// MonthSpan.Parse.
			return MonthSpan.Parse(str);
		}
		[NonSerialized()]
		static TypeInfo[] pStaticEpsilonTypes;
		[NonSerialized()]
		static MonthIntervalTypeInfo pUniverse;
		[NonSerialized()]
		static MonthIntervalTypeInfo pNonNullUniverse;
		[NonSerialized()]
		private SizingInformation? pSizingInformation;

		/// <summary>
		/// This static initializer constructs an instance, which goes through the
		/// StaticEpsilonTypes getter in the constructor chain, so that getter must not depend on
		/// this field being set yet.
		/// </summary>
		private static readonly ObjectTypeInfo.AcceptedNativeTypeInformation[] pAcceptedTypes = new ObjectTypeInfo.AcceptedNativeTypeInformation[] {
			 new ObjectTypeInfo.AcceptedNativeTypeInformation(
					new MonthIntervalTypeInfo(/*eps=*/new MonthSpan(1), /*min=*/MonthSpan.MinValue, /*max=*/MonthSpan.MaxValue, true)
				,typeof(MonthSpan)
				,typeof(MonthSpan?))
		};
		///<summary>
		/// Implement how objects of this type behave such that if the system builds several of them for
		/// unions and intersections of same base type, the intersection of unions is a viable optimal solution,
		/// while the union of intersections is seen as a possible area to find more than one locally optimal solution.
		/// </summary>
		protected class Builder : OrderedContinuousTypeInfo.Builder {
			public Builder(TypeInfoBuilder context) : base(MonthIntervalTypeInfo.Universe, context, null, StaticEpsilonTypes) {
			}
		}
		protected class BuilderFromValues : OrderedContinuousTypeInfo.BuilderFromValues {
			public BuilderFromValues(MonthIntervalTypeInfo baseType) : base(baseType) { }
			public override TypeInfo FinishedObject() {
				// Non-null values are present, so the result takes its range and precision from
				// the collected limits and epsilon; otherwise the base class decides.
				if (NonNullIncluded)
					return new MonthIntervalTypeInfo(EpsilonType, Epsilon, Minimum, Maximum, NullIncluded);
				else
					return base.FinishedObject();
			}
		}
		private const string TypeSpecName = "monthinterval";	// Never localized
	}
}
