namespace Dalsavik.Libraries.TypeInfo {
	using System;
	using System.Globalization;

	/// <summary>
	/// This class is the abstract base class for fixed point types like money and decimal, and types built on top of
	/// those. Values are represented by the .NET decimal.
	/// </summary>
	[Serializable]
	public abstract class FixedPointBaseTypeInfo : OrderedContinuousTypeInfo {

		#region Constructors
		/// <summary>
		/// Create an instance of a {min, max} subrange of some fixed point type.
		/// </summary>
		/// <param name="min"></param>
		/// <param name="max"></param>
		/// <param name="allow_null"></param>
		public FixedPointBaseTypeInfo(object min, object max, bool allow_null)
			: base(NullTypeInfo.Universe, null, min, max, allow_null) {
		}

		/// <summary>
		/// Create an instance of a {min, max} subrange of some fixed point type and with the given epsilon.
		/// This constructor takes an epsType because our value may need differing behavior in different instances of
		/// extensions.
		/// </summary>
		/// <param name="eps"></param>
		/// <param name="min"></param>
		/// <param name="max"></param>
		/// <param name="allow_null"></param>
		protected FixedPointBaseTypeInfo(TypeInfo epsType, object eps, object min, object max, bool allow_null)
			: base(epsType, eps, DoEpsilonAdjustment(min, eps, 1), DoEpsilonAdjustment(max, eps, -1), allow_null) {
		}
		#endregion

		#region Comparison functions
		/// <summary>
		/// This core primitive normalizes decimal values which, in builtin Decimal types, may alias or may be in a different .NET
		/// type (due to boxing) than the underlying type, and performs several sanity checks to make sure that the
		/// only decimal values being worked with are the ones we selected from the allowed values
		/// </summary>
		/// <param name="to_convert">Object to be converted</param>
		/// <returns>The object converted to the underlying type it represents (for builtin decimal types). The value is checked for
		///  correct underlying type per the TypeInfo.</returns>
		protected static Nullable<decimal> Widen(object to_convert) {
			Exception ex;
			Nullable<decimal> ret = TryWiden(to_convert, out ex);
			if (ex != null)
				throw ex;
			return ret;
		}

		/// <summary>
		/// Normalize the type and return an error instead of generating an exception.
		/// </summary>
		/// <param name="to_convert"></param>
		/// <returns></returns>
		protected static Nullable<decimal> TryWiden(object to_convert, out Exception ex) {
			ex = null;
			if (to_convert == null)
				return null;
			// Only a boxed decimal is accepted. Other numeric types such as int or double are
			// rejected rather than converted.
			if (to_convert is decimal) {
				return (decimal)to_convert;
			}
			ex = ValueTypeError(to_convert, typeof(FixedPointBaseTypeInfo));
			return null;
		}
		#endregion

		#region EpsilonManipulation Helpers
		/// <summary>
		/// Convert the epsilon to a reduced fractional representation.
		/// </summary>
		/// <param name="eps"></param>
		/// <param name="num"></param>
		/// <param name="denom"></param>
		protected override void EpsilonToReducedFractionalForm(object eps, out decimal num, out decimal denom) {
			EpsilonToReducedFractionalForm((decimal)eps, out num, out denom);
		}

		/// <summary>
		/// Convert a fraction to an epsilon value
		/// </summary>
		/// <param name="num"></param>
		/// <param name="denom"></param>
		/// <param name="rType"></param>
		/// <param name="result"></param>
		protected override void FractionToEpsilon(decimal num, decimal denom, ref TypeInfo rType, out object result) {
			decimal resultval;
			FractionToEpsilon(num, denom, ref rType, out resultval);
			result = resultval;
		}
		#endregion

		#region TypeInfo implementation
		#region Zero
		/// <summary>
		/// The zero value of a fixed point type.
		/// </summary>
		protected override object Zero {
			get {
				return Decimal.Zero;
			}
		}

		#endregion
		#region GenericEquals
		/// <summary>
		/// Return equivalence of two values of this type. All we need to do is use the standard .NET equivalence routines.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public override bool GenericEquals(object first, object second) {
			return Equals(first, second);
		}
		/// <summary>
		/// Return equivalence of two fixed point values of this type. All we need to do is use the standard .NET equivalence
		/// routines.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public new static bool Equals(object first, object second) {
			first = Widen(first);
			second = Widen(second);
			// Two nulls are equal, and a null is never equal to a number. Decimal comparison
			// ignores scale, so 1.0 equals 1.00.
			if (first == null || second == null)
				return first == second;
			return (Decimal)first == (Decimal)second;
		}
		#endregion

		#region GenericGreaterThan
		/// <summary>
		/// Evaluate <i>first</i> &gt; <i>second</i> using the full value ordering.
		/// A monetary type orders its values by the full value. To do this comparison
		/// if the numeric types aren't the same we need to convert them. Thus Widen is used.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public override bool GenericGreaterThan(object first, object second) {
			return GreaterThan(first, second);
		}
		/// <summary>
		/// Evaluate <i>first</i> &gt; <i>second</i> using the full value ordering.
		/// A monetary type orders its values by the full value. To do this comparison
		/// if the numeric types aren't the same we need to convert them. Thus Widen is used.
		/// </summary>
		/// <param name="first"></param>
		/// <param name="second"></param>
		/// <returns></returns>
		public new static bool GreaterThan(object first, object second) {
			first = Widen(first);
			second = Widen(second);
			// A comparison that involves null is always false in both directions, so null is
			// neither greater nor smaller than any value.
			if (first == null || second == null)
				return false;
			return (Decimal)first > (Decimal)second;
		}
		#endregion

		#region GenericFormatValue
		/// <summary>
		/// Format the value using the application's format culture.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public override string GenericFormatValue(object val) {
			return GenericFormatValue(val, Application.InstanceFormatCultureInfo);
		}
		/// <summary>
		/// Format the value using the application's format culture.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public new static string FormatValue(object val) {
			return FormatValue(val, Application.InstanceFormatCultureInfo);
		}
		/// <summary>
		/// Format the value using the given culture.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public override string GenericFormatValue(object val, CultureInfo cultureInfo) {
			return FormatValue(val, cultureInfo);
		}
		/// <summary>
		/// Format the value using the given culture.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public new static string FormatValue(object val, CultureInfo cultureInfo) {
			if (val == null)
				return NullTypeInfo.FormatValue(null, cultureInfo);
			val = Widen(val);
			// ToString keeps the decimal's stored scale, so 1.50 is shown as "1.50" rather than
			// "1.5".
			return ((Decimal)val).ToString(cultureInfo);
		}
		#endregion

		#region ClosestValueTo
		/// <summary>
		/// Given a value between two adjacent values of the type, compute the closest value of the type.
		/// </summary>
		/// <param name="between_adjacent_values"></param>
		/// <returns></returns>
		public override object ClosestValueTo(object between_adjacent_values) {
			return DoEpsilonAdjustment(between_adjacent_values, Epsilon, 0);
		}
		#endregion

		#region DoEpsilonAdjustment
		/// <summary>
		///	Machinery to ensure that whenever an epsilon is specified, the constraint values
		/// are adjusted to be up or down to the next multiple of epsilon
		/// </summary>
		/// <param name="initialValue">The value to be adjusted</param>
		/// <param name="eps">The epsilon describing the alignment to use</param>
		/// <param name="direction">-1 to choose a value equal or more-negative, +1 to choose a value equal or more-positive, 0 to choose the closest.</param>
		/// <returns></returns>
		protected static object DoEpsilonAdjustment(object initialValue, object eps, int direction) {
			initialValue = Widen(initialValue);
			if (initialValue == null)
				return null;
			// A null or zero epsilon means there is no alignment and the value is returned
			// unchanged.
			if (eps == null || (decimal)eps == decimal.Zero)
				return initialValue;
			decimal val = (decimal)initialValue;
			decimal epsilon = (decimal)eps;
			// Each case below moves the remainder into a range before subtracting it. Case -1 uses
			// [0, eps), which rounds down. Case 1 uses (-eps, 0], which rounds up. Case 0 uses
			// (-eps/2, eps/2], which rounds to nearest. For example, with eps 0.25 and val 0.3,
			// the remainder is 0.05, so rounding down gives 0.25, rounding up gives 0.5 and
			// rounding to nearest gives 0.25.
			decimal remainder = Mathematics.Remainder(val, epsilon);
			switch (direction) {
			case -1:
				if (remainder >= epsilon)
					remainder -= epsilon;
				else if (remainder < decimal.Zero)
					remainder += epsilon;
				break;
			case 0:
				// An exact half rounds toward negative infinity. For example, with eps 0.5 and val
				// 0.25, the remainder 0.25 is not greater than eps/2, so the result is 0.
				if (2 * remainder > epsilon)
					remainder -= epsilon;
				else if (2 * remainder <= -epsilon)
					remainder += epsilon;
				break;
			case 1:
				if (remainder > decimal.Zero)
					remainder -= epsilon;
				else if (remainder <= -epsilon)
					remainder += epsilon;
				break;
			}
			return val - remainder;
		}
		#endregion
		#endregion

		#region CheckMembership and CheckMembershipPrecision and CheckUnconstrainedMembership

		#region CheckUnconstrainedMembership
		/// <summary>
		/// Check that the value is an acceptable value of the underlying decimal type.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		protected override Exception CheckUnconstrainedMembership(object val) {
			if (val == null)
				return base.CheckMembership(val);
			Exception ex;
			TryWiden(val, out ex);
			return ex;
		}
		#endregion

		#region CheckMembershipPrecision
		/// <summary>
		/// Check for valid fixed point base type precision for a given epsilon value.
		/// </summary>
		/// <param name="to_test"></param>
		/// <returns></returns>
		protected override bool CheckMembershipPrecision(object to_test) {
			// Null is assumed to have been rejected already, because .Value throws for a null
			// value.
			decimal val = Widen(to_test).Value;
			// A zero epsilon accepts any precision; otherwise the value must be an exact multiple
			// of epsilon.
			return (decimal)Epsilon == decimal.Zero || Mathematics.Remainder(val, (decimal)Epsilon) == Decimal.Zero;
		}
		#endregion
		#endregion

		#region Epsilon helpers

		/// <summary>
		/// Get the minimum number of fractional digits that are needed to describe a type.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static uint MinDecimalDigitsForEpsilon(FixedPointBaseTypeInfo type) {
			if (type.Epsilon == null)
				return 0;
			decimal num, denom;
			type.EpsilonToReducedFractionalForm(type.Epsilon, out num, out denom);
			if (num == decimal.Zero)
				return 0;
			// This gives the number of digits needed to hold num/denom. For example, an epsilon of
			// 1/8 gives ceil(log10 8 - log10 1) = ceil(0.903) = 1, even though 0.125 needs three
			// digits to be written exactly. An epsilon of 5 gives a negative value, and the uint
			// cast makes that very large.
			return (uint)Math.Ceiling(Math.Log10((double)denom) - Math.Log10((double)num));
		}

		/// <summary>
		/// Get the maximum number of fractional digits that are needed to describe a type.
		/// If the type has no epsilon value, 40 is returned.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		protected static uint MaxDecimalDigitsForEpsilon(FixedPointBaseTypeInfo type) {
			// Without an epsilon, 40 stands in as the digit count; the shown code does not rely on
			// what it represents.
			if (type.Epsilon == null)
				return 40;
			decimal num, denom;
			type.EpsilonToReducedFractionalForm(type.Epsilon, out num, out denom);
			if (num == decimal.Zero)
				return 40;
			// The formula is the same as in MinDecimalDigitsForEpsilon, so the two differ only in
			// what they return when there is no epsilon or its numerator is zero.
			return (uint)Math.Ceiling(Math.Log10((double)denom) - Math.Log10((double)num));
		}
		#endregion
	}
}
