using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Drawing;
using System.Text;

using Dalsavik.Libraries.Translation;
using Dalsavik.Libraries;
using Dalsavik.Libraries.Style;

namespace Dalsavik.Libraries.TypeInfo {
	// The PercentTypeInfo is a subset of the DecimalTypeInfo, but in Percunttage.
	// NOTE: All limits and values are stored as Decimals since the base class stuff will convert all doubles into 
	// Decimals.
	// However, the AsNativeType method must be able to return decimal and Decimal? types
	[Serializable]
	public class PercentTypeInfo : OrderedContinuousTypeInfo {
		#region Construction

		// Preserved Decimal? min,max in base.base in constructor for backwards compatibility.
		public PercentTypeInfo(object min, object max, bool allow_null)
			: base(NullTypeInfo.Universe, null, min, max, allow_null) {
		}
		/// <summary>
		/// Limits are snapped inward to the epsilon grid: min is rounded up and max rounded down,
		/// so both limits are themselves members.
		/// </summary>
		public PercentTypeInfo(double eps, object min, object max, bool allow_null)
			: base(StaticEpsilonTypes[0], (decimal)eps, DoEpsilonAdjustment(min, (decimal)eps, 1), DoEpsilonAdjustment(max, (decimal)eps, -1), allow_null) {
		}
		/// <summary>
		/// Same as the double overload; eps is kept as a decimal, as every other member here casts
		/// it back with (decimal).
		/// </summary>
		public PercentTypeInfo(decimal eps, object min, object max, bool allow_null)
			: base(StaticEpsilonTypes[0], eps, DoEpsilonAdjustment(min, eps, 1), DoEpsilonAdjustment(max, eps, -1), allow_null) {
		}
		/// <summary>
		/// Used by copies and builders that already carry an epsilon type; limits are still snapped
		/// inward, so an already aligned limit is unchanged.
		/// </summary>
		PercentTypeInfo(TypeInfo epsType, object eps, object min, object max, bool allow_null)
			: base(epsType, eps, DoEpsilonAdjustment(min, eps, 1), DoEpsilonAdjustment(max, eps, -1), allow_null) {
		}

		#endregion

		#region Widening/Narrowing Functions

		/// <summary>
		/// Widen a C# native type to a decimal percentage that is its equivalent for purposes of value sets defined by this TypeInfo.
		/// Returns null if to_convert is null. Throws an exception if the type is not a compatible C# native type.
		/// </summary>
		/// <param name="to_convert">The value to be widened.</param>
		/// <returns></returns>
		static private decimal? Widen(object to_convert) {
			// Widen and TryWiden share one check; Widen turns the reported error into a throw,
			// while TryWiden leaves it to the caller.
			decimal? result = TryWiden(to_convert, out Exception ex);
			if (ex != null)
				throw ex;
			return result;
		}

		/// <summary>
		/// Widen a C# native type to a decimal percentage that is its equivalent for purposes of value sets defined by this TypeInfo.
		/// Returns null if to_convert is null.
		/// Returns an exception if the type is not a compatible C# native type.
		/// Repeated pairs of calls to Widen (returns first exception if it exists)
		/// and TryWiden (presents looser exception checks) should be converted to one call to Widen and one call to TryWiden.
		/// </summary>
		/// <param name="to_convert">The value to be widened.</param>
		/// <param name="ex">An Exception to be thrown by the caller if not null.</param>
		/// <returns></returns>
		static decimal? TryWiden(object to_convert, out Exception ex) {
			ex = null;
			// Null is not an error: it widens to null with no exception, and callers compare or
			// format it separately.
			if (to_convert == null)
				return null;
			// Only a boxed decimal is accepted; a boxed double or int is rejected even though its
			// value would fit.
			if (to_convert is decimal) {
				return (decimal)to_convert;
			} else
				ex = ValueTypeError(to_convert, typeof(PercentTypeInfo));
			// Reached only on failure; ex is set, so a null result here never means a null input.
			return null;
		}
		#endregion

		#region Functions

		/// <summary>
		/// The base passes eps as object; this unboxes it, so eps must be a boxed decimal or the
		/// cast throws.
		/// </summary>
		protected override void EpsilonToReducedFractionalForm(object eps, out decimal num, out decimal denom) {
			EpsilonToReducedFractionalForm((decimal)eps, out num, out denom);
		}

		protected override void FractionToEpsilon(decimal num, decimal denom, ref TypeInfo rType, out object result) {
			FractionToEpsilon(num, denom, ref rType, out decimal eps);
			result = eps;
		}

		protected override ObjectTypeInfo.AcceptedNativeTypeInformation[] AcceptedTypes {
			get {
				if (pAcceptedTypes == null) {
					// 29 entries, one per decimal scale from 0 to 28, each with epsilon 10^-i.
					pAcceptedTypes = new ObjectTypeInfo.AcceptedNativeTypeInformation[29];
					decimal ep = 1;
					decimal min = decimal.MinValue;
					decimal max = decimal.MaxValue;
					// Each pass divides epsilon and both limits by ten. For example, i = 2 gives
					// epsilon 0.01 with limits decimal.MinValue/100 and decimal.MaxValue/100.
					for (int i = 0; i <= 28; ++i) {
						// Each entry runs the rounding constructor, so its limits are snapped to
						// that entry's epsilon.
						pAcceptedTypes[i] = new ObjectTypeInfo.AcceptedNativeTypeInformation(new PercentTypeInfo(ep, min, max, true), typeof(decimal), typeof(decimal?));
						ep = ep * (decimal)0.1;
						min = min * (decimal)0.1;
						max = max * (decimal)0.1;
					}
				}
				return pAcceptedTypes;
			}
		}
		static public bool AcceptedNativeType(System.Type to_test) {
			// This reads the static field directly, so it sees null until the AcceptedTypes getter
			// has run once on some instance.
			return ObjectTypeInfo.AcceptedNativeType(to_test, Universe.AcceptedTypes);
		}

		public override object GenericAsNativeType(object to_convert, Type convert_to) {
			return AsNativeType(to_convert, convert_to);
		}
		static public object AsNativeType(object to_convert, Type convert_to) {
			// Widen throws on any non-decimal input; null input returns null whatever convert_to
			// is.
			object decimal_to_convert = Widen(to_convert);
			if (decimal_to_convert == null)
				return null;

			// decimal and decimal? box to the same value, so a single return covers both.
			if (convert_to == typeof(decimal) || convert_to == typeof(decimal?))
				return decimal_to_convert;

			throw new InvalidCastException(Strings.Format(KB.K("Type '{0}' cannot be returned by PercentTypeInfo.AsNativeType"), convert_to));
		}

		public override bool GenericEquals(object first, object second) {
			return Equals(first, second);
		}
		/// <summary>
		/// Two nulls are equal; a null and a non-null are not.
		/// </summary>
		static public bool Equals(object first, object second) {
			first = Widen(first);
			second = Widen(second);
			if (first == null || second == null)
				return first == second;
			return (decimal)first == (decimal)second;
		}

		public override bool GenericGreaterThan(object first, object second) {
			return GreaterThan(first, second);
		}
		/// <summary>
		/// Null is never greater than anything and nothing is greater than null, so GreaterThan(x,
		/// null) is false for every x.
		/// </summary>
		static public bool GreaterThan(object first, object second) {
			first = Widen(first);
			second = Widen(second);
			if (first == null || second == null)
				return false; // none is greater than anything except themselves or null
			return (decimal)first > (decimal)second;
		}

		#endregion

		#region Construction/Properties
		public override TypeInfo GenericUniverse {
			get {
				return Universe;
			}
		}
		static public PercentTypeInfo Universe {
			get {
				// Not done with ?? operator since this excludes us from speculative computation.
				if (pUniverse == null)
					pUniverse = new PercentTypeInfo(NullTypeInfo.Universe, null, null, null, true);
				return pUniverse;
			}
		}
		static public PercentTypeInfo NonNullUniverse {
			get {
				// Not done with ?? operator since this excludes us from speculative computation.
				if (pNonNullUniverse == null)
					pNonNullUniverse = new PercentTypeInfo(NullTypeInfo.Universe, null, null, null, false);
				return pNonNullUniverse;
			}
		}

		static TypeInfo[] pStaticEpsilonTypes;
		#endregion

		#region Formatting Functions

		public override string GenericFormatValue(object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}
		static public string FormatValue(object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}
		public override string GenericFormatValue(object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo);
		}
		/// <summary>
		/// Unlike AsNativeType this does not widen; any value that is not a decimal goes to the
		/// double cast, which throws unless the value is a boxed double.
		/// </summary>
		static public string FormatValue(object val, CultureInfo cultureInfo) {
			// For nullable types, we format null as an empty string.
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			// The standard "p" format multiplies by 100, so 0.125m prints as 12.50 % in the
			// invariant culture.
			if (val is decimal)
				return ((decimal)val).ToString("p", cultureInfo);
			// The string formatter for decimal percents leaves decimal? out, so we have to convert to double. 
			return ((double)val).ToString("p", cultureInfo);
		}
		#endregion

		#region ISelection functions

		public override object ClosestValueTo(object between_adjacent_values) {
			// Direction 0 rounds to the nearest multiple of Epsilon; an exact half rounds toward
			// positive infinity.
			return DoEpsilonAdjustment(between_adjacent_values, Epsilon, 0);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Snaps a value to a multiple of eps. Direction 1 rounds up, -1 rounds down and 0 rounds
		/// to nearest. Null input gives null, and a null or zero eps leaves the value unchanged.
		/// </summary>
		static private object DoEpsilonAdjustment(object initialValue, object eps, int direction) {

			initialValue = Widen(initialValue);
			if (initialValue == null)
				return null;

			if (eps == null || (decimal)eps == 0)
				// Return the default limit if no epsilon has been set.
				return initialValue;

			decimal double_initialValue = (decimal)initialValue;
			decimal double_eps = (decimal)eps;
			// With eps 0.05, direction 1 turns 0.12 into 0.15, direction -1 turns it into 0.10,
			// and direction 0 turns it into 0.10.
			decimal remainder = Mathematics.Remainder(double_initialValue, double_eps);
			switch (direction) {
			// These tests bring the remainder into [0, eps) whatever sign convention Remainder
			// uses, so subtracting it always rounds down.
			case -1:
				if (remainder >= double_eps)
					remainder -= double_eps;
				else if (remainder < 0)
					remainder += double_eps;
				break;
			case 0:
				// eps can only be positive!
				if (2 * remainder > double_eps)
					remainder -= double_eps;
				else if (2 * remainder <= -double_eps)
					remainder += double_eps;
				break;
			// These tests bring the remainder into (-eps, 0], so subtracting it always rounds up.
			case 1:
				if (remainder > 0)
					remainder -= double_eps;
				else if (remainder <= -double_eps)
					remainder += double_eps;
				break;
			}
			// Any direction other than -1, 0 or 1 leaves the remainder unadjusted.
			return double_initialValue - remainder;
		}

		/// <summary>
		/// Only null and the type check are done here. Limits and precision are checked elsewhere.
		/// </summary>
		protected override System.Exception CheckUnconstrainedMembership(object val) {
			// We cannot test for Widen-to-decimal through the Widen function since it throws a more specific exception for
			// this failure results; decimals are not allowed for generic objects of this TypeInfo.
			if (val == null)
				// The getter handles the case where AllowNull is false
				return base.CheckMembership(val);
			// The returned value is discarded; only the exception matters.
			TryWiden(val, out Exception ex);
			return ex;
		}

		/// <summary>
		/// Determine if the value to test falls on a valid membership epsilon of the type.
		/// </summary>
		/// <param name="to_test">A widened (or null) object to test the membership of this type for, must be compatible and
		/// within the bounds of this TypeInfo to return true. </param>
		/// <returns></returns>
		override protected bool CheckMembershipPrecision(object to_test) {
			// Epsilon must be non-null here; a null Epsilon or a null to_test makes this cast
			// throw.
			decimal double_val = (decimal)Widen(to_test);
			return Mathematics.Remainder(double_val, (decimal)Epsilon) == 0;
		}

		protected override IntegralTypeInfo DivisionsType {
			get {
				// Percentages can't be added together so avoid that.
				return null;
			}
		}

		/// <summary>
		/// Override this function to provide an appropriate prototype object for this type of TypeInfo whose epsilon can be overridden.
		/// In derived classes, declare the function's return type to be DerivedTypeInfo.
		/// </summary>
		/// <param name="min">The minimum value.</param>
		/// <param name="max">The maximum value.</param>
		/// <param name="eps">The eps.</param>
		/// <returns>An appropriately instantiated TypeInfo.</returns>
		override protected TypeInfo GenerateCopy(bool allowNull, object min, object max, TypeInfo epsType, object eps) {
			// The constructor snaps min and max inward again; already aligned limits are unchanged
			// by this.
			return new PercentTypeInfo(epsType, eps, min, max, allowNull);
		}

		/// <summary>
		/// Override this function to provide an appropriate intersection object for this type of TypeInfo.
		/// The function is called after the limits and epsilon have been computed. With is known to be compatible.
		/// In derived classes, declare the function's return type to be DerivedTypeInfo.
		/// </summary>
		/// <param name="min">The minimum value.</param>
		/// <param name="max">The maximum value.</param>
		/// <param name="eps">The eps.</param>
		/// <returns>An appropriately instantiated TypeInfo.</returns>
		override protected TypeInfo GenerateCompatibleIntersection(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			// Set Compatible with 'with' since we know it's compatible and the base class assumed it might not be.
			return new PercentTypeInfo(epsType, eps, min, max, allowNull);
		}

		/// <summary>
		/// Override this function to provide an appropriate unify object for this type of TypeInfo.
		/// The function is called after the limits and epsilon have been computed. With is known to be compatible.
		/// In derived classes, declare the function's return type to be DerivedTypeInfo.
		/// </summary>
		/// <param name="min">The minimum value.</param>
		/// <param name="max">The maximum value.</param>
		/// <param name="eps">The eps.</param>
		/// <param name="with">The TypeInfo our limits are being unified with, widened to a DerivedTypeInfo (there is no WidenEvenIfNull).</param>
		/// <returns>An appropriately instantiated TypeInfo.</returns>
		override protected TypeInfo GenerateCompatibleUnion(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			// Set Compatible with 'with' since we know it's compatible and the base class assumed it might not be.
			return new PercentTypeInfo(epsType, eps, min, max, allowNull);
		}

		/// <summary>
		/// Override this function to provide an appropriate intersection object for this type of TypeInfo when the call
		/// to IntersectCompatibleWithClosestLimits calls it to do the job.
		/// The function is called after the limits and epsilon have been computed. With is known to be compatible.
		/// In derived classes, declare the function's return type to be DerivedTypeInfo.
		/// </summary>
		/// <param name="min">The minimum value.</param>
		/// <param name="max">The maximum value.</param>
		/// <param name="eps">The eps.</param>
		/// <returns>An appropriately instantiated TypeInfo.</returns>
		override protected TypeInfo GenerateCompatibleIntersectionWithClosestLimits(bool allowNull, object min, object max, TypeInfo epsType, object eps, OrderedContinuousTypeInfo with) {
			// make sure we are inside our own limits
			// Round the min up to our epsilon,
			// Set Compatible with 'with' since we know it's compatible and the base class assumed it might not be.
			return new PercentTypeInfo(epsType, eps, DoEpsilonAdjustment(min, eps, 0), DoEpsilonAdjustment(max, eps, 0), allowNull);
		}

		override protected string GenericTypeSpecName {
			[return: Invariant]
			get {
				return TypeSpecName;
			}
		}

		public override TypeInfoBuilderFromValues GetBuilderFromValues() {
			return new BuilderFromValues(this);
		}
		/// <summary>
		/// A BuilderFromValues is similar to the regular Builder but is constructed from a sequence of enumerated values rather than arranged (in)equalities
		/// </summary>
		new protected class BuilderFromValues : OrderedContinuousTypeInfo.BuilderFromValues {
			public BuilderFromValues(PercentTypeInfo baseType)
				: base(baseType) {
			}
			public override TypeInfo FinishedObject() {
				// Only the epsilon, limits and nullability gathered from the values are kept, not
				// the individual values.
				if (NonNullIncluded)
					return new PercentTypeInfo(EpsilonType, Epsilon, Minimum, Maximum, NullIncluded);
				return base.FinishedObject();
			}
		}

		/// <summary>
		/// This must be a decimal, because every comparison here casts to decimal.
		/// </summary>
		protected override object Zero => 0m;

		protected override TypeInfo[] EpsilonTypes {
			get {
				return StaticEpsilonTypes;
			}
		}

		static private TypeInfo[] StaticEpsilonTypes {
			get {
				if (pStaticEpsilonTypes == null)
					pStaticEpsilonTypes = new TypeInfo[] {
						new PercentTypeInfo(1e-28m, null, false)
					};
				return pStaticEpsilonTypes;
			}
		}

		override protected TypeInfo UniversalType => Universe;

		private class Formatter : PercentFormatter, TypeEditTextHandler, TypeFormatter, FormatterProperties {
			public Formatter(PercentTypeInfo type, CultureInfo ci)
				: base(ci.NumberFormat) {
				Type = type;
			}
			public Formatter(PercentTypeInfo type, IStyle style)
				: base(style.Facets["FloatingPoint.Fraction.Number"]) {
				Type = type;
			}
			#region TypeEditTextHandler Members

			public string FormatForEdit(object val) {
				DoSanitizeInfo();
				// Theproper multiplier
				StringBuilder sb = GenerateDigits(100 * (decimal)val, true, out bool neg, out int fraction_digits);
				InsertRadixMarkAndForceDigits(sb, ref fraction_digits, WhichMarks.Sanitized);
				InsertGroupMarks(sb, true, sb.Length - fraction_digits);
				InsertPercentSymbolAndSign(sb, neg, WhichMarks.Sanitized);
				return sb.ToString();
			}

			public object ParseEditText(string str) {
				DoStripInfo();
				int start = 0;
				int end = str.Length;
				bool sign = false;
				int sign_count = 0;
				int percentSymbolCount = 0;
				// The percent symbol is stripped both before and after the sign, so "-5%", "%-5"
				// and "-%5" all parse; a second symbol throws.
				NumberFormatter.StripSpaces(str, ref start, ref end);
				StripPercentSymbol(str, ref start, ref end, ref percentSymbolCount);
				StripSign(str, ref start, ref end, ref sign, ref sign_count);
				StripPercentSymbol(str, ref start, ref end, ref percentSymbolCount);
				StringBuilder sb = NumberFormatter.LoadStringBuilder(str, start, end);
				StripGroupMarks(sb);
				StripRadixMark(sb, out int fracDigits);
				// The sign is put back only after group and radix marks are removed, so the
				// invariant parse sees plain digits.
				if (sign)
					sb.Insert(0, '-');
				decimal result = decimal.Parse(sb.ToString(), CultureInfo.InvariantCulture.NumberFormat);
				// The extra 2 divides by 100, turning percent text back into a fraction. For
				// example, "12.5" with 1 fraction digit becomes 125 × 0.1³ = 0.125.
				fracDigits += 2;
				while (--fracDigits >= 0)
					result *= (decimal).1;
				return result;
			}
			#endregion

			#region TypeFormatter Members

			private SizingInformation? pSizingInformation;

			public SizingInformation SizingInformation {
				get {
					if (!pSizingInformation.HasValue) {
						string valid_chars = GeneralKeyBuilder.I("0123456789");
						uint maxChars;
						// With an open limit there is no width to measure, so a fixed 100
						// characters is used.
						if (Type.MinLimit == null || Type.MaxLimit == null)
							maxChars = 100;
						else {
							// The width is the longer of the two formatted limits, since either
							// could be the widest value.
							maxChars = (uint)Format(Type.MinLimit).Length;
							uint t = (uint)Format(Type.MaxLimit).Length;
							if (t > maxChars)
								maxChars = t;
						}
						pSizingInformation = new SizingInformation(valid_chars, maxChars, 1);
					}
					return pSizingInformation.Value;
				}
			}
			public string Format(object val) {
				if (val == null)
					return "";
				DoSetupInfo();
				StringBuilder sb = GenerateDigits(100 * (decimal)val, false, out bool neg, out int fraction_digits);
				InsertRadixMarkAndForceDigits(sb, ref fraction_digits, WhichMarks.Actual);
				InsertGroupMarks(sb, false, sb.Length - fraction_digits);
				InsertPercentSymbolAndSign(sb, neg, WhichMarks.Actual);
				return sb.ToString();
			}

			public StringAlignment PreferredAlignment {
				get {
					return StringAlignment.Far;
				}
			}

			#endregion

			#region HasTypeInfo Members

			public TypeInfo GetTypeInfo() {
				return Type;
			}

			#endregion

			#region Properties/Data

			readonly private PercentTypeInfo Type;
			#endregion

		}
		public override TypeFormatter GetTypeFormatter(CultureInfo ci) {
			return new Formatter(this, ci);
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

		#endregion

		#region Builder class
		/// <summary>
		/// The Builder class is used to do either the backwards compatible range builds (less/greaterEqual etc)
		/// or to create an arbitrary value expression (any combination of >=/<=/</>...as well as =, <>, ==)
		/// </summary>
		new protected class Builder : OrderedContinuousTypeInfo.Builder {
			public Builder(TypeInfoBuilder context)
				: base(Universe, context, null, StaticEpsilonTypes) {
			}
		}
		#endregion
		#region Data

		private static ObjectTypeInfo.AcceptedNativeTypeInformation[] pAcceptedTypes;
		private static PercentTypeInfo pUniverse;
		private static PercentTypeInfo pNonNullUniverse;
		private const string TypeSpecName = "percent";
		#endregion
	}

}
