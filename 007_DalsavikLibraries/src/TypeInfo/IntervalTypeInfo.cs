using System;
using System.Text;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Translation;
using static Dalsavik.Libraries.Translation.GeneralKeyBuilder;
using System.Globalization;


namespace Dalsavik.Libraries.TypeInfo {
	/// <summary>
	/// Define what can be held in a representation of the Interval type. A TypeInfo has an
	/// associated (.NET) type which is the portion of a .NET variable which is used to represent this type.
	/// The following operations are provided to process values of this type.<para/>
	/// <see cref="Format">format for display</see><para/>
	/// <see cref="Parse">parse from external representation</see><para/>
	/// <see cref="IsValidObject">check if a (native) value is permitted for use with this type</see><para/>
	/// <see cref="Intersect">create a TypeInfo that represents as much as possible of the intersection of the
	/// values of two types</see><para/>
	/// If there are special constrants on this type (e.g valid ranges) that apply to the whole application
	/// (e.g. accounting), this type SHOULD NOT be directly used. Instead create refinements of that type that
	/// represent those restrictions.
	/// <para/>
	/// A TypeInfo is immutable -- once constructed it can have no properties changed. This allows sharing of
	/// TypeInfo instances.
	/// </summary>
	[Serializable]
	public class IntervalTypeInfo: OrderedContinuousTypeInfo {
		/// <summary>
		/// Created lazily on first use and not guarded by locks, so concurrent first calls may
		/// build more than one instance.
		/// </summary>
		private static IntervalTypeInfo pUniverse, pNonNullUniverse;

		/// <summary>
		/// The name to sue in error messages
		/// </summary>
		private const string TypeSpecName = "interval";
	
		/// <summary>
		/// Construct an IntervalTypeInfo just like the argument type but having the
		/// epsilon and/or limits modified as specified and being a NonNull interval if
		/// allow_null is false.
		/// </summary>
		/// <param name="min">(optional)Specify a new lower limit, or null to have no (separately set) lower limit.
		/// Default is the full range of values representable on .net Interval.</param>
		/// <param name="max">(optional)Specify a new upper limit, or null to have no (separately set) upper limit.
		/// Default is the full range of values representable on .net Interval.</param>
		/// <param name="allow_null">(optional)Says whether to allow Null as an additional value in this type.
		/// The default is to allow it.</param>
		public IntervalTypeInfo(object min, object max, bool allow_null): base(NullTypeInfo.Universe, null, min, max, allow_null) {
		}
		/// <summary>
		/// This constructor lets you specify the interval more easily along with the epsilon information and the min/max
		/// if desirable/necessary.
		/// </summary>
		/// <param name="eps">The TimeSpan original epsilon</param>
		/// <param name="min">The original minimum, or null for no minimum.</param>
		/// <param name="max">The original maximum, or null for no maximum.</param>
		/// <param name="allow_null">Whether null values are allowed.</param>
		public IntervalTypeInfo(TimeSpan eps, object min, object max, bool allow_null)
			: base(StaticEpsilonTypes[0], eps, DoEpsilonAdjustment(min, eps, 1), DoEpsilonAdjustment(max, eps, -1), allow_null) {
		}
		/// <summary>
		/// This constructor lets you specify the interval more easily along with the epsilon information and the min/max
		/// if desirable/necessary.
		/// </summary>
		/// <param name="epsInOneSecond">A positive uint value telling what two neighbouring allowed values differ
		/// by as expressed relative to a seconds. So, 1000 indicates a separation of milliseconds and 1 a separation
		/// of whole seconds</param>
		/// <param name="min">The original minimum, or null for no minimum.</param>
		/// <param name="max">The original maximum, or null for no maximum.</param>
		/// <param name="allow_null">Whether null values are allowed.</param>
		public IntervalTypeInfo(uint epsInOneSecond, object min, object max, bool allow_null)
			: base(StaticDivisionsType, epsInOneSecond, DoEpsilonAdjustment(min, epsInOneSecond, 1), DoEpsilonAdjustment(max, epsInOneSecond, -1), allow_null) {
		}
		private IntervalTypeInfo(TypeInfo epsType, object eps, object min, object max, bool allow_null)
			: base(epsType, eps, DoEpsilonAdjustment(min, eps, 1), DoEpsilonAdjustment(max, eps, -1), allow_null) {
		}
		/// <summary>
		/// This call creates an IntervalTypeInfo by first determining the intersection of the
		/// capabilities of the SuggestedEpsilonTypesList. From that the epsilon type is chosen to produce the smallest
		/// increments allowed for duration values (the 'finest' epsilon). Once chosen we're back to the interesting challenge
		/// of choosing an epsilon value based on our ideal eps and the chosen EpsilonType.
		/// </summary>
		/// <returns></returns>
		public new static IntervalTypeInfo New(TypeInfo epsType, object eps, object min, object max, bool allow_null) {
			// The epsilon type is chosen before construction so that the limits are adjusted
			// against the final epsilon.
			return new IntervalTypeInfo(BestEpsilonType(epsType, StaticEpsilonTypes, StaticDivisionsType), eps, min, max, allow_null);
		}
		private static TimeSpan? Widen(object to_convert) {
			Exception e;
			TimeSpan? ret = TryWiden(to_convert, out e);
			if (e != null)
				throw e;
			return ret;
		}
		/// <summary>
		/// Returns the error rather than throwing so membership checks can report it; null input is
		/// not an error and yields null.
		/// </summary>
		private static TimeSpan? TryWiden(object to_convert, out Exception ex) {
			ex = null;
			if (to_convert == null)
				return null;
			if (to_convert is TimeSpan) {
				return (TimeSpan)to_convert;
			}
			ex = ValueTypeError(to_convert, typeof(IntervalTypeInfo));
			return null;
		}
		/// <summary>
		/// Abstract override -- see ConvertLimits call.
		/// </summary>
		/// <param name="eps"></param>
		/// <param name="num"></param>
		/// <param name="denom"></param>
		protected override void EpsilonToReducedFractionalForm(object eps, out decimal num, out decimal denom) {
			if (eps is TimeSpan) {
				// A TimeSpan epsilon becomes seconds as ticks over 10,000,000; e.g. 1 ms is
				// 10000/10000000, reduced to 1/1000.
				num = ((TimeSpan)eps).Ticks;
				denom = 10000000;
				ReduceFraction(ref num, ref denom);
			}
			else {
				num = 1;
				// A uint epsilon counts divisions per second, so it is the fraction 1/eps.
				denom = (uint)eps;
			}
		}
		/// <summary>
		/// Abstract override -- see ConvertLimits call.
		/// </summary>
		/// <param name="num"></param>
		/// <param name="denom"></param>
		/// <param name="rType"></param>
		/// <param name="result"></param>
		protected override void FractionToEpsilon(decimal num, decimal denom, ref TypeInfo rType, out object result) {
			// Only go the rType if the result is exactly representable there, otherwise try the Interval 'native' fractional form
			if (num != 0 && denom % num == 0)
				try {
					rType = StaticDivisionsType;
					result = (uint)(denom/num);
					return;
				}
				catch {
				}
			// Otherwise the fraction is scaled to ticks; e.g. 3/4 s has gcd 4 with 10,000,000,
			// giving 3*2,500,000/1 = 7,500,000 ticks.
			decimal tgcd = GreatestCommonDivisor(denom, 10000000);
			denom /= tgcd;
			try {
				num *= (10000000/tgcd);
				if (num % denom == 0) {
					result = new TimeSpan((long)(num/denom));
					return;
				}
			}
			catch {
			}
			// Reached when the epsilon is neither 1/n seconds nor a whole number of ticks.
			throw new GeneralException(KB.K("Overall epsilon cannot be represented as a native type"));
		}

		/// <summary>
		/// Override because may be somewhere in a multiple TypeInfo's EpsilonTypes list.
		/// </summary>
		/// <param name="epsType1"></param>
		/// <param name="eps1"></param>
		/// <param name="epsType2"></param>
		/// <param name="eps2"></param>
		/// <returns></returns>
		protected override bool MixedTypeEpsilonsEqual(TypeInfo epsType1, object eps1, TypeInfo epsType2, object eps2) {
			if (epsType1 is IntervalTypeInfo && epsType2 is IntegralTypeInfo)
				return ((TimeSpan)eps1).Ticks*(long)IntegralTypeInfo.AsNativeType(eps2, typeof(long)) == 10000000L;
			if (epsType1 is IntegralTypeInfo && epsType2 is IntervalTypeInfo)
				return ((TimeSpan)eps2).Ticks*(long)IntegralTypeInfo.AsNativeType(eps1, typeof(long)) == 10000000L;
			return false;
		}

		/// <summary>
		/// The accepting type uses a one-tick epsilon, so every TimeSpan value is a member.
		/// </summary>
		static private readonly AcceptedNativeTypeInformation[] pAcceptedTypes = new AcceptedNativeTypeInformation[] {
			new AcceptedNativeTypeInformation(new IntervalTypeInfo(new TimeSpan(1), TimeSpan.MinValue, TimeSpan.MaxValue, true), typeof(TimeSpan), typeof(Nullable<TimeSpan>)),
		};
		/// <summary>
		/// Override of base: see there.
		/// </summary>
		protected override AcceptedNativeTypeInformation[] AcceptedTypes {
			get {return pAcceptedTypes;}
		}
		/// <summary>
		/// Return true if a variable of the given .NET type can be converted to Interval.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		static public bool AcceptedNativeType(Type to_test) {
			return AcceptedNativeType(to_test, pAcceptedTypes);
		}
			
		/// <summary>
		/// koverride: see base.
		/// </summary>
		/// <param name="to_convert"></param>
		/// <param name="convert_to"></param>
		/// <returns></returns>
		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}
		/// <summary>
		/// Convert the given value to the given .NET type.
		/// </summary>
		/// <param name="to_convert">The value to be converted</param>
		/// <param name="convert_to">The target type</param>
		/// <returns>The value converted</returns>
		static public object AsNativeType(object to_convert, Type convert_to) {
			object val = Widen(to_convert);

			if (val == null)
				return null;

			if (convert_to == typeof(TimeSpan) || convert_to == typeof(TimeSpan?))
				return val;

			throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by IntervalTypeInfo.AsNativeType"), convert_to));
		}
		/// <summary>
		/// Override of generic method: see there.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public override bool GenericEquals(object first, object second) {
			return Equals(first, second);
		}
		/// <summary>
		/// Return true if the two .NET type objects can both be widened or are both null and each is equal to the other.
		/// </summary>
		/// <returns></returns>
		static public bool Equals(object first, object second) {
			first = Widen(first);
			second = Widen(second);

			// Two nulls compare equal; a null against any value is unequal.
			if (first == null||second == null)
				return first==second;
			return ((TimeSpan)first) == ((TimeSpan)second);
		}

		/// <summary>
		/// Override of generic method: see there.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public override bool GenericGreaterThan(object first, object second) {
			return GreaterThan(first, second);
		}
		/// <summary>
		/// Compare two widenable items (possibly null)
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		static public bool GreaterThan(object first, object second) {
			first = Widen(first);
			second = Widen(second);

			// Null never orders above or below anything, so both directions return false.
			if (first == null || second == null)
				return false;
			return ((TimeSpan)first) > ((TimeSpan)second);
		}
		/// <summary>
		/// Abstract override: see base.
		/// </summary>
		public override TypeInfo GenericUniverse {
			get {
				return Universe;
			}
		}
		/// <summary>
		/// Return an IntervalTypeInfo that represents the values of all C# Interval values (other than null which may be allowed or not).
		/// </summary>
		static public IntervalTypeInfo Universe {
			get {
				if (pUniverse == null)
					pUniverse = new IntervalTypeInfo(null, null, true);
				return pUniverse;
			}
		}
		/// <summary>
		/// Return an IntervalTypeInfo that represents the values of all C# Interval values (not including null).
		/// </summary>
		static public IntervalTypeInfo NonNullUniverse {
			get {
				if (pNonNullUniverse == null)
					pNonNullUniverse = new IntervalTypeInfo(null, null, false);
				return pNonNullUniverse;
			}
		}

		/// <summary>
		/// kOverriden -- see  base.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public override string GenericFormatValue(object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}
		/// <summary>
		/// The value to format is C# TimeSpan
		/// </summary>
		/// <param name="val">Value to format</param>
		/// <returns>Default formatted string</returns>
		public static string FormatValue(object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}
		/// <summary>
		/// kOverriden -- see  base.
		/// </summary>
		/// <param name="val"></param>
		/// <param name="cultureInfo"></param>
		/// <returns></returns>
		public override string GenericFormatValue(object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo);
		}
		/// <summary>
		/// The value to format is System.TimeSpan
		/// </summary>
		/// <param name="val">Value to format</param>
		/// <param name="cultureInfo">Culture to provide formatting information.</param>
		/// <returns>Default formatted string</returns>
		public static string FormatValue(object val, CultureInfo cultureInfo) {
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			// The TimeSpan default format is used here; the culture is applied only to the null
			// text.
			return (((TimeSpan)val).ToString());
		}
		/// <summary>
		/// kOverriden -- see  base.
		/// </summary>
		/// <param name="between_adjacent_values"></param>
		/// <returns></returns>
		public override object ClosestValueTo(object between_adjacent_values) {
			return DoEpsilonAdjustment(between_adjacent_values, Epsilon, 0);
		}
		/// <summary>
		/// Adjust the value to a multiple of the epsilon, in the given direction.
		/// </summary>
		private static object DoEpsilonAdjustment(object initialValue, object eps, int direction) {
			initialValue = Widen(initialValue);
			if (initialValue == null)
				return null;
			if (eps==null)
				return initialValue;
			long mult;
			long div;
			// Both epsilon forms are brought to the fraction mult/div in ticks, so the value is
			// scaled by mult and snapped to a multiple of div.
			if (eps is TimeSpan) {
				mult = 1;
				div = ((TimeSpan)eps).Ticks;
			}
			else {
				mult = (uint)eps;
				div = 10000000;
			}
			// Decimal is used so that ticks times a division count up to 10,000,000 cannot
			// overflow.
			decimal tinitialValue = (decimal)((TimeSpan)initialValue).Ticks*mult;
			// The remainder takes the sign of the value, so each case below corrects it into the
			// range the direction needs.
			long rem = (long)(tinitialValue % div);
			// Takes a positive remainder and adjust it until it is closer to the left edge of
			// the range ( if direction <= 0) or closer to the right edge ( if direction >= 0).
			switch (direction) {
			// Despite the comment, -1 is used for the maximum: the remainder is made non-negative
			// so the value moves down to the multiple at or below it.
			case -1:
				// lower bound
				if (rem >= div)
					rem -= div;
				else if (rem < 0)
					rem += div;
				break;
			case 0:
				// my way of rounding
				if (2*rem > div)
					rem -= div;
				else if (2*rem <= -div)
					rem += div;
				break;
			// Used for the minimum: the remainder is made non-positive so the value moves up to
			// the multiple at or above it. E.g. 1.4 s with a 1 s epsilon becomes 2 s.
			case 1:
				// upper bound
				if (rem > 0)
					rem -= div;
				else if (rem <= -div)
					rem += div;
				break;
			}
			// Dividing back by mult is exact because tinitialValue - rem is a multiple of div, and
			// div is a multiple-compatible tick count.
			return new TimeSpan((long)((tinitialValue-rem)/mult));
		}
		/// <summary>
		/// Implement the MemberValidatableTypeInfo interface by calling our own CheckMembership.
		/// </summary>
		protected override System.Exception CheckUnconstrainedMembership(object val) {
			// Null membership is left to the base, which applies the allow-null rule.
			if (val == null)
				return base.CheckMembership(val);
			Exception ret;
			TryWiden(val, out ret);
			return ret;
		}
		/// <summary>
		/// Abstract Override - see base.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		protected override bool CheckMembershipPrecision(object to_test) {
			// Callers must pass a non-null value; Value throws for null.
			TimeSpan tto_test = Widen(to_test).Value;
			if (Epsilon is TimeSpan)
				return tto_test.Ticks % ((TimeSpan)Epsilon).Ticks == 0;
			// With a divisions epsilon the value is valid when ticks times divisions is a whole
			// number of seconds.
			return (((decimal)tto_test.Ticks)*((uint)Epsilon)) % 10000000 == 0;
		}
		/// <summary>
		/// Implement OrderedContinuousTypeInfo abstract methods: see there.
		/// </summary>
		protected override TypeInfo GenerateCopy(bool allowNull, object min, object max, TypeInfo epsType, object eps) {
			return new IntervalTypeInfo(epsType, eps, min, max, allowNull);
		}
		protected override TypeInfo GenerateCompatibleIntersection(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			return new IntervalTypeInfo(epsType, eps, min, max, allowNull);
		}
		protected override TypeInfo GenerateCompatibleUnion(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			return new IntervalTypeInfo(epsType, eps, min, max, allowNull);
		}
		protected override TypeInfo GenerateCompatibleIntersectionWithClosestLimits(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			// Unlike the other copies, limits here are rounded to the nearest multiple before the
			// constructor applies its own inward adjustment.
			return new IntervalTypeInfo(epsType, eps, DoEpsilonAdjustment(min, eps, 0), DoEpsilonAdjustment(max, eps, 0), allowNull);
		}
		/// <summary>
		/// (re)Implements the TypeInfo abstract method per the method's documentation.
		/// </summary>
		/// <returns></returns>
		protected override string GenericTypeSpecName {
			[return: Invariant()]
			get {return TypeSpecName;}
		}
		/// <summary>
		/// Implement abstract method, see the abstract for ordinary uses.
		/// </summary>
		/// <returns></returns>

		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}

		#region Standard Builder Support
		/// <summary>
		/// The Builder class to let initialize a new instance of this builder type and get a new instance of
		/// this builder type (based on its indirect base builder class) loaded from an arbitrary TypeInfoBuilder
		/// </summary>
		protected class Builder: OrderedContinuousTypeInfo.Builder {
			/// <summary>
			///  Create a new, empty builder.
			/// </summary>
			public Builder(TypeInfoBuilder context)
				: base(IntervalTypeInfo.Universe, context, StaticDivisionsType, StaticEpsilonTypes) {
			}
		}
		/// <summary>
		/// The BuilderFromValues class to create a new instance of this type of builder (or one based
		/// on a new instance of one of its ancestor builders)  from the support information of an
		/// existing TypeInfo.
		/// </summary>
		protected class BuilderFromValues : OrderedContinuousTypeInfo.BuilderFromValues {
			/// <summary>
			///  Create a new one from values in an existing TypeInfo.
			/// </summary>
			public BuilderFromValues(IntervalTypeInfo baseType)
				: base(baseType) {
			}
			/// <summary>
			/// redefined -- see base.
			/// </summary>
			public override TypeInfo FinishedObject() {
				// When only null is included the base builds the result, since no interval range
				// is needed.
				if (NonNullIncluded)
					return new IntervalTypeInfo(EpsilonType, Epsilon, Minimum, Maximum, NullIncluded);
				return base.FinishedObject();
			}
		}
		#endregion
		/// <summary>
		/// Implement abstract method, see the abstract for ordinary uses.
		/// </summary>
		protected override object Zero {
			get {return TimeSpan.Zero;}
		}
		/// <summary>
		/// Abstract override -- see base.
		/// </summary>
		protected override IntegralTypeInfo DivisionsType {
			get {return StaticDivisionsType;}
		}
		/// <summary>
		/// Cache this instance so we don't waste time recreating it
		/// </summary>
		static private IntegralTypeInfo StaticDivisionsType {
			get {
				if (pStaticDivisionsType == null)
					pStaticDivisionsType = new IntegralTypeInfo(false, 1, 10000000L);
				return pStaticDivisionsType;
			}
		}
		static private IntegralTypeInfo pStaticDivisionsType;
		/// <summary>
		/// Abstract override -- see base.
		/// </summary>
		protected override TypeInfo[] EpsilonTypes {
			get { return StaticEpsilonTypes; }
		}
		/// <summary>
		/// Cache this instance so we don't waste time recreating it
		/// </summary>
		static private TypeInfo[] StaticEpsilonTypes {
			get {
				if (pStaticEpsilonTypes == null)
					pStaticEpsilonTypes = new TypeInfo[] { new IntervalTypeInfo(new TimeSpan(1), null, false) };
				return pStaticEpsilonTypes;
			}
		}
		static private TypeInfo[] pStaticEpsilonTypes;

		/// <summary>
		/// Abstract override -- see base.
		/// </summary>
		protected override TypeInfo UniversalType {
			get {
				return Universe;
			}
		}

		/// <summary>
		/// Returns a formatter for formatting numbers within the domain denoted by this type using the system or a given culture info.
		/// </summary>
		/// <param name="ci"></param>
		/// <returns></returns>
		public override TypeFormatter GetTypeFormatter(CultureInfo ci) {
			return new Formatter(this, ci, false);
		}
		/// <summary>
		/// Returns a formatter for formatting intervals within the domain denoted by this type using the system or a given culture info.
		/// </summary>
		/// <param name="ci">Culture information for date and number formats.</param>
		/// <param name="useDaysAsPreferredRangeIndex">Use the 'Day" field as the range index when the days are the maximum precision</param>
		/// <returns></returns>
		public TypeFormatter GetTypeFormatter(CultureInfo ci, bool useDaysAsPreferredRangeIndex) {
			return new Formatter(this, ci, useDaysAsPreferredRangeIndex);
		}
		/// <summary>
		/// Returns a formatter for formatting numbers within the domain denoted by this type using the system or a given style
		/// </summary>
		/// <param name="options"></param>
		/// <returns></returns>
		public override TypeFormatter GetTypeFormatter(Style.IStyle options) {
			return new Formatter(this, options);
		}
		/// <summary>
		/// Returns a formatter for formatting intervals within the domain denoted by this type using the system or a given culture info.
		/// </summary>
		/// <param name="ci"></param>
		/// <returns></returns>
		public override TypeEditTextHandler GetTypeEditTextHandler(CultureInfo ci) {
			return new Formatter(this, ci, false);
		}
		/// <summary>
		/// Returns a formatter for formatting numbers within the domain denoted by this type using the system, or a given style.
		/// </summary>
		/// <param name="options"></param>
		/// <returns></returns>
		public override TypeEditTextHandler GetTypeEditTextHandler(Style.IStyle options) {
			return new Formatter(this, options);
		}
		private class Formatter : IntervalFormatter, TypeEditTextHandler, TypeFormatter, FormatterProperties {
			readonly private IntervalTypeInfo Type;
			Nullable<SizingInformation> pSizingInformation;
			public Formatter(IntervalTypeInfo type, CultureInfo ci, bool useDaysAsPreferredRangeIndex)
				: base(type, ci.NumberFormat, ci.DateTimeFormat, useDaysAsPreferredRangeIndex) {
				Type = type;
			}
			public Formatter(IntervalTypeInfo type, Style.IStyle style)
				: base(type, style.Facets["Interval.Number"]) {
				Type = type;
			}
			public TypeInfo GetTypeInfo() {
				return Type;
			}
			public string Format(object val) {
				// Null displays as empty text, unlike FormatValue which uses the null type's text.
				if (val == null)
					return "";
				// Setup cache'd info about the way we're going to be formatting
				DoSetupInfo();
				bool neg;
				StringBuilder work = GenerateGroupedDigitsForTimeSpan(RangeIndex, (TimeSpan)val, out neg, false);
				InsertSign(work, neg, WhichMarks.Actual);
				return work.ToString();
			}
			public System.Drawing.StringAlignment PreferredAlignment {
				get { return System.Drawing.StringAlignment.Far; }
			}
			public SizingInformation SizingInformation {
				get {
					if (!pSizingInformation.HasValue) {
						// Fortunately fractional output is all en-US format and can be as wide as 2000000000.000000000000000000 -- 28 digits
						// Negative numbers add more.
						// Make sure we have enough for a 4byte (y-m-d) date, 12byte (d h:m:s) interval, or even a date and time, etc.
						string allchars = I("0123456789.:-");
						uint maxLimitStringLen;
						// Without both limits the width falls back to 100 characters.
						if (Type.MinLimit == null || Type.MaxLimit == null)
							maxLimitStringLen = 100;
						else {
							maxLimitStringLen = (uint)Type.MinLimit.ToString().Length;
							uint maxstrlen = (uint)Type.MaxLimit.ToString().Length;
							if (maxstrlen > maxLimitStringLen)
								maxLimitStringLen = maxstrlen;
						}
						pSizingInformation = new SizingInformation(allchars, maxLimitStringLen, 1);
					}
					return pSizingInformation.Value;
				}
			}
			public string FormatForEdit(object val) {
				if (val == null)
					return "";
				// Setup cache'd info about the way we're going to be formatting
				DoSanitizeInfo();
				bool neg;
				StringBuilder work = GenerateGroupedDigitsForTimeSpan(RangeIndex, (TimeSpan)val, out neg, true);
				InsertSign(work, neg, WhichMarks.Sanitized);
				return work.ToString();
			}
			public object ParseEditText(string str) {
				DoStripInfo();
				bool neg = false;
				int start = 0;
				int limit = str.Length;
				int scale = 0;
				// Blanks and the sign are removed first so the span parser sees only fields and
				// delimiters.
				StripSpaces(str, ref start, ref limit);
				StripSign(str, ref start, ref limit, ref neg, ref scale);
				TimeSpan ret = ParseBareSpan(str, start, limit - start, RangeIndex, Type.Epsilon);
				// The sign is applied after parsing, so the bare span is parsed as a magnitude.
				return (neg ? -ret : ret);
			}
		}
	}
}
